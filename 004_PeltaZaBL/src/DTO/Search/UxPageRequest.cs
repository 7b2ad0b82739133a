/*
 * Requested page number and size plus a request id, serializable by protobuf tags 1 to 3 and
 * MessagePack keys 0 to 2.
 */
using MessagePack;
using ProtoBuf;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract(), MessagePackObject()]
public class UxPageRequest
{
    [ProtoMember(1), Key(0)]
    public string PageRequestId { get; set; }
    [ProtoMember(2), Key(1)]
    public int Page { get; set; }
    [ProtoMember(3), Key(2)]
    public int PageSize { get; set; }
}
