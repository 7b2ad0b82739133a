/*
 * A page of rental-kit rows plus warnings and errors. The lists start empty, but PageResponse has
 * no initializer and stays null until the producer assigns it, so readers must check it.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using ProtoBuf;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.Reports;

[ProtoContract()]
public class UxRentalKitsInUseReportResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public IList<UxRentalKitsInUseReport> RentalKitsInUseReports { get; set; } = new List<UxRentalKitsInUseReport>();

    [ProtoMember(100)]
    public UxPageResponse PageResponse { get; set; }
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
