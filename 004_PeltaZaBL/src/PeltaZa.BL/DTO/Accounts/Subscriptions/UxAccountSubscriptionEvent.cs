/*
 * Records one usage event of a subscription detail as a protobuf-net contract: owning detail and
 * account ids plus activity start and end times.
 */
using BRIRAREN.Libs.Admission;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts.Subscriptions;

[ProtoContract]
public class UxAccountSubscriptionEvent
{
    [ProtoMember(1)]
    public int AccountSubscriptionEventId { get; set; }
        
    [ProtoMember(2)]
    public int AccountSubscriptionDetailId { get; set; }
        
    [ProtoMember(3)]
    public int AccountId  { get; set; }
        
    [ProtoMember(4)]
    public DateTime ActivityStartTime { get; set; }
        
    [ProtoMember(5)]
    public DateTime ActivityEndTime { get; set; }
}
