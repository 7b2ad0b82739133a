/*
 * Full search input: a root filter group, an ordered sort list and a page request, each null
 * unless assigned.
 */
using MessagePack;
using ProtoBuf;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract(), MessagePackObject()]
public class UxSearchCriteria
{
    [ProtoMember(1), Key(0)]
    public UxFilterGroup Filter { get; set; }
    [ProtoMember(2), Key(1)]
    public IList<UxFieldSortOrder> FieldSortOrder { get; set; }
    [ProtoMember(3), Key(2)]
    public UxPageRequest Page { get; set; }
}
