/*
 * Carries one account subscription as a protobuf-net contract: identifiers, rate, purchase,
 * activation and expiry times, closed and expired flags, cancellation reason, per-rate detail rows
 * and a CSV report string.
 */
using BRIRAREN.Libs.Accounts;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts.Subscriptions;

/// <summary>
/// ProtoMember numbers are the wire tags, so renumbering or reusing one breaks reading data written
/// with the old numbers.
/// </summary>
[ProtoContract]
public class UxAccountSubscription
{
    [ProtoMember(1)]
    public int AccountSubscriptionId { get; set; }
    
    [ProtoMember(2)]
    public int AccountId { get; set; }
    
    [ProtoMember(3)]
    public int RateId { get; set; }
    
    [ProtoMember(4)]
    public string RateName { get; set; } = string.Empty;
    
    [ProtoMember(5)]
    public DateTime PurchaseTime { get; set; }
    
    [ProtoMember(6)]
    public DateTime ActivationTime { get; set; }
    
    [ProtoMember(7)]
    public DateTime ExpiryTime { get; set; }
    
    [ProtoMember(8)]
    public bool IsClosed { get; set; }
    
    [ProtoMember(9)]
    public EnumSubscriptionCancellationReason CancellationReason { get; set; }
    
    /// <summary>
    /// Starts as an empty list, so a new instance serializes with no details rather than holding
    /// null.
    /// </summary>
    [ProtoMember(10)]
    public IList<UxAccountSubscriptionDetail> AccountSubscriptionDetails { get; set; } = new List<UxAccountSubscriptionDetail>();

    [ProtoMember(11)]
    public string CsvReport { get; set; } = string.Empty;

    [ProtoMember(12)]
    public bool IsExpired { get; set; }
}
