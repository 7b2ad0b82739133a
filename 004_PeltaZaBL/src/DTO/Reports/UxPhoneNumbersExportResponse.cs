/*
 * Carries a generated file back to the caller: its name, its bytes (an empty array unless set) and
 * a row count, with the warning and error lists required by IWarningsErrorsApiHubResponse.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract]
public class UxPhoneNumbersExportResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public string FileName { get; set; } = string.Empty;
    [ProtoMember(2)]
    public byte[] Content { get; set; } = Array.Empty<byte>();
    [ProtoMember(3)]
    public int RowCount { get; set; }
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
