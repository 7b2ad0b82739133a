/*
 * Request pairing one id with an enabled flag that defaults to false.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Common
{
    [ProtoContract]
    public class UxCommonActionRequest
    {
        [ProtoMember(1)]
        public int Id { get; set; }

        [ProtoMember(2)]
        public bool IsEnabled { get; set; }
    }
}
