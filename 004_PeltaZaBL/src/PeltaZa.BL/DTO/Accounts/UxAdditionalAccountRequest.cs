/*
 * Protobuf request pairing a user ID with a name for an additional account.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxAdditionalAccountRequest
    {
        [ProtoMember(1)]
        public int UserId { get; set; }

        [ProtoMember(2)]
        public string Name { get; set; }
    }
}
