/*
 * Paging data returned with results: the request id, page number, page size and TotalCount.
 */
using ProtoBuf;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract()]
public class UxPageResponse
{
    [ProtoMember(1)]
    public string PageRequestId { get; set; }
    [ProtoMember(2)]
    public int Page { get; set; }
    [ProtoMember(3)]
    public int PageSize { get; set; }
    [ProtoMember(4)]
    public int TotalCount { get; set; }
}
