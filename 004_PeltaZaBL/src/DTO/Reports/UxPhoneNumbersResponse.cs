/*
 * One page of phone-number entries with its paging data and the shared warning and error lists;
 * every collection and PageResponse start non-null, so callers can add to them directly.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using ProtoBuf;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Reports;

[ProtoContract]
public class UxPhoneNumbersResponse : IWarningsErrorsApiHubResponse
{
    [ProtoMember(1)]
    public IList<UxPhoneNumberEntry> PhoneNumbers { get; set; } = new List<UxPhoneNumberEntry>();
    [ProtoMember(100)]
    public UxPageResponse PageResponse { get; set; } = new UxPageResponse();
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
}
