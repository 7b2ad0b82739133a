/*
 * Protobuf request that attaches an identifier string to an account, with a free-text reason.
 * UxAccountIdentifier is the form an identifier takes once it is listed on an account.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxCreateAccountIdentifierRequest
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }

        [ProtoMember(2)]
        public string Identifier { get; set; }

        [ProtoMember(3)]
        public string Reason { get; set; }
    }
}
