/*
 * Protobuf request confirming an account with a one-time code; it names the account, the OTP
 * request it answers, and the code.
 */
using ProtoBuf;
using System.ComponentModel.DataAnnotations;
namespace PeltaZa.BL.DTO.Accounts
{

    [ProtoContract]
    public class UxConfirmAccountRequest
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }

        [ProtoMember(2)]
        public int OtpRequestInfoId { get; set; }

        [ProtoMember(3)]
        public string OtpCode { get; set; }
    }
}
