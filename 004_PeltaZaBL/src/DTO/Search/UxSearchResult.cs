/*
 * Generic page of items with page number, page size and AllItemsCount; Items starts as an empty
 * list.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace PeltaZa.BL.DTO.Search;


[ProtoContract()]
public class UxSearchResult<T>
{
    [ProtoMember(1)]
    public List<T> Items { get; set; } = new List<T>();

    [ProtoMember(2)]
    public int Page { get; set; }

    [ProtoMember(3)]
    public int PageSize { get; set; }

    [ProtoMember(4)]
    public int AllItemsCount { get; set; }
}
