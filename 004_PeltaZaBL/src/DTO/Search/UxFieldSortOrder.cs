/*
 * One sort key made of the field and its direction, with protobuf tags 1 and 2 and MessagePack
 * keys 0 and 1.
 */
using BRIRAREN.Libs.Protos.Common;
using MessagePack;
using ProtoBuf;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract, MessagePackObject()]
public class UxFieldSortOrder
{
    [ProtoMember(1), Key(0)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumField Field { get; set; }

    [ProtoMember(2), Key(1)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection SortDirection { get; set; }
}
