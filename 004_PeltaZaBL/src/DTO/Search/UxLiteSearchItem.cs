/*
 * An id plus one result string; the grid attributes mark Id for EnumPages.LiteSearch and give
 * Result its header name.
 */
using PeltaZa.BL.Attributes;
using ProtoBuf;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract()]
public class UxLiteSearchItem
{
    [ProtoMember(1)]
    [GridIgnore(EnumPages.LiteSearch)]
    public int Id { get; set; }
    [ProtoMember(2)]
    [GridHeaderName("UxLiteSearchItemResult")]
    public string Result { get; set; }
}
