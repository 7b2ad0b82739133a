/*
 * Requests cancellation of a subscription by id, with a reason and a flag saying whether the
 * balance is refunded.
 */
using BRIRAREN.Libs.Accounts;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts.Subscriptions;

[ProtoContract]
public class UxDeleteSubscriptionRequest
{
    [ProtoMember(1)]
    public int SubscriptionId { get; set; }
    
    [ProtoMember(2)]
    public EnumSubscriptionCancellationReason CancellationReason { get; set; }
    
    [ProtoMember(3)]
    public bool RefundBalance { get; set; }
}
