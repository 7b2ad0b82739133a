/*
 * One message text paired with its code, as a protobuf-net message.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Messages
{
    [ProtoContract]
    public class UxMessage
    {
        [ProtoMember(1)]
        public string Message { get; set; }

        [ProtoMember(2)]
        public string Code { get; set; }
    }
}
