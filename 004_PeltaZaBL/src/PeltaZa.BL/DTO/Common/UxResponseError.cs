/*
 * One error entry with a code, a name and a message, each optional and null when unset.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common
{
    [ProtoContract]
    public class UxResponseError
    {
        [ProtoMember(1)]
        public string? ErrorCode { get; set; }

        [ProtoMember(2)]
        public string? ErrorName { get; set; }

        [ProtoMember(3)]
        public string? ErrorMessage { get; set; }
    }
}
