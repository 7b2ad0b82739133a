/*
 * Carries one card identifier string in a protobuf message, starting as an empty string rather
 * than null.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class CardIdentifierRequest
    {
        [ProtoMember(1)]
        public string Identifier { get; set; } = string.Empty;
    }
}
