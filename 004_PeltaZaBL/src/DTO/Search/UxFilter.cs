/*
 * Base type for search filters; both serializers tag field filters 10000 and filter groups 10001.
 */
using MessagePack;
using ProtoBuf;
namespace PeltaZa.BL.DTO.Search;

[ProtoContract(), MessagePackObject()]
[ProtoInclude(10000, typeof(UxFieldFilter)), ProtoInclude(10001, typeof(UxFilterGroup))]
[Union(10000, typeof(UxFieldFilter)), Union(10001, typeof(UxFilterGroup))]
public abstract class UxFilter
{
}
