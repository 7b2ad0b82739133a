/*
 * Date-bounded report request; when the sender leaves PageRequest untouched it asks for page 1 of
 * 100 rows, with PageRequestId null.
 */
using PeltaZa.BL.DTO.Search;
using ProtoBuf;
using System;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract]
public class UxReportRequest
{
    [ProtoMember(1)]
    public DateTime StartDate { get; set; }
    [ProtoMember(2)]
    public DateTime EndDate { get; set; }

    [ProtoMember(100)]
    public UxPageRequest PageRequest { get; set; } = new UxPageRequest
    {
        Page = 1,
        PageSize = 100
    };
}
