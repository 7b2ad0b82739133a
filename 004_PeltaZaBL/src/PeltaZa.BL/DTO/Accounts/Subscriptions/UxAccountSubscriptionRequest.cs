using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts.Subscriptions;

[ProtoContract]
public class UxAccountSubscriptionRequest
{
    /// <summary>
    /// Protobuf tag numbers identify fields on the wire. Changing 1 or 3 breaks already-serialized
    /// messages.
    /// </summary>
    [ProtoMember(1)]
    public int SubscriptionId { get; set; }
    
    //timezone offset of the reporting device.
    [ProtoMember(3)]
    public int TimeZoneOffset { get; set; }
}
