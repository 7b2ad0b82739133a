/*
 * Holds one detail row of a subscription as a protobuf-net contract, linking back through
 * AccountSubscriptionId and carrying its own list of usage events.
 */
using BRIRAREN.Libs.Admission;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts.Subscriptions;

[ProtoContract]
public class UxAccountSubscriptionDetail
{
    [ProtoMember(1)]
    public int AccountSubscriptionDetailId { get; set; }
        
    [ProtoMember(2)]
    public int AccountSubscriptionId { get; set; }
        
    [ProtoMember(3)]
    public int AccountId  { get; set; }
        
    [ProtoMember(4)]
    public int RateDetailId { get; set; }
        
    /// <summary>
    /// InitialAmount and UtilizedAmount are stored independently; this class derives no remaining
    /// amount from them.
    /// </summary>
    [ProtoMember(5)]
    public int InitialAmount { get; set; }
        
    [ProtoMember(6)]
    public int UtilizedAmount { get; set; }
        
    [ProtoMember(7)]
    public EnumVisitType VisitType { get; set; }
        
    [ProtoMember(8)]
    public DateTime LastUtilizationTime { get; set; }
        
    [ProtoMember(9)]
    public string SourceName { get; set; } = string.Empty;

    [ProtoMember(10)]
    public bool IsRent { get; set; }

    /// <summary>
    /// Initialized empty so a new detail never starts with a null event list.
    /// </summary>
    [ProtoMember(11)]
    public IList<UxAccountSubscriptionEvent> AccountSubscriptionEvents { get; set; } = new List<UxAccountSubscriptionEvent>();
}
