/*
 * One row tying an account subscription detail to its subscription, account, rate detail and
 * venue, carrying ids alongside display names; the name strings default to empty rather than null
 * unless assigned.
 */
using ProtoBuf;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract()]
public class UxUserOnVenueReport
{
    [ProtoMember(1)]
    public int AccountSubscriptionDetailId { get; set; }
    [ProtoMember(2)]
    public int AccountSubscriptionId { get; set; }
    [ProtoMember(3)]
    public int AccountId { get; set; }
    [ProtoMember(4)]
    public string AccountName { get; set; } = string.Empty;
    [ProtoMember(5)]
    public int RateDetailId { get; set; }
    [ProtoMember(6)]
    public string RateName { get; set; } = string.Empty;
    [ProtoMember(7)]
    public string VenueName { get; set; } = string.Empty;
}
