/*
 * Request for several ids; the list starts empty, not null.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common
{
    [ProtoContract]
    public class UxCommonIdsRequest
    {
        [ProtoMember(1)]
        public IList<int> Ids { get; set; } = [];
    }
}
