/*
 * Wraps search criteria with a search type and an IsLiteSearch flag; both protobuf and MessagePack
 * can carry it, using tags 1 to 3 and keys 0 to 2.
 */
using BRIRAREN.Libs.Protos.Common;
using MessagePack;
using ProtoBuf;
using System;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract(), MessagePackObject()]
public class UxSearchRequest
{
    [ProtoMember(1), Key(0)]
    public BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType Type { get; set; }

    [ProtoMember(2), Key(1)]
    public UxSearchCriteria SearchCriteria { get; set; }

    [ProtoMember(3), Key(2)]
    public bool IsLiteSearch { get; set; }
}
