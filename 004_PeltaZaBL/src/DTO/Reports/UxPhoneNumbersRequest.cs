/*
 * Paged query with an optional date range; a null FromDate or ToDate is left out of the serialized
 * message.
 */
using ProtoBuf;
using System;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract]
public class UxPhoneNumbersRequest
{
    [ProtoMember(1)]
    public DateTime? FromDate { get; set; }

    [ProtoMember(2)]
    public DateTime? ToDate { get; set; }

    [ProtoMember(3)]
    public int Page { get; set; }

    [ProtoMember(4)]
    public int PageSize { get; set; }
}
