/*
 * Returns a report as a single string, empty by default, together with the warning and error lists
 * that IWarningsErrorsApiHubResponse requires.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract()]
public class UxReportResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public string Report { get; set; } = string.Empty;

    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
