/*
 * Request carrying a single id as protobuf field 1.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common
{
    [ProtoContract]
    public class UxCommonIdRequest
    {
        [ProtoMember(1)]
        public int Id { get; set; }
    }
}
