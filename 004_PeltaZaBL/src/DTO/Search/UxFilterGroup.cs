/*
 * Combines child filters with one join operator, And by default; because the group is itself a
 * UxFilter, groups can nest inside Filters.
 */
using BRIRAREN.Libs.Protos.Common;
using MessagePack;
using ProtoBuf;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract(), MessagePackObject()]
public class UxFilterGroup : UxFilter
{
    [ProtoMember(1), Key(0)]
    public IList<UxFilter> Filters { get; set; }

    [ProtoMember(2), Key(1)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator JoinOperator { get; set; } = BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator.And;
}
