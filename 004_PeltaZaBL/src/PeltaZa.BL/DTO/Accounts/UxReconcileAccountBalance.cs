/*
 * Protobuf request naming an account to reconcile and a reason. Reason uses field number 3, and
 * field 2 is not part of this contract.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxReconcileAccountBalanceRequest
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }

        [ProtoMember(3)]
        public string Reason { get; set; }
    }
}
