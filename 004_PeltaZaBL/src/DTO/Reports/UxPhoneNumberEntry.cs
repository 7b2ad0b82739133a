/*
 * One phone-number row serialized by protobuf tags 1 to 5; the strings default to empty, LastVisit
 * may be null, and an unset AddedTime is DateTime.MinValue.
 */
using ProtoBuf;
using System;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract()]
public class UxPhoneNumberEntry
{
    [ProtoMember(1)]
    public string PhoneNumber { get; set; } = string.Empty;

    [ProtoMember(2)]
    public string LastName { get; set; } = string.Empty;

    [ProtoMember(3)]
    public string FirstName { get; set; } = string.Empty;

    [ProtoMember(4)]
    public DateTime? LastVisit { get; set; }

    [ProtoMember(5)]
    public DateTime AddedTime { get; set; }
}
