/*
 * Request to register one cash desk receipt, carried whole under tag 1.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxRegisterCashDeskReceiptRequest
    {
        [ProtoMember(1)]
        public UxCashDeskReceipt CashDeskReceipt { get; set; }
    }
}
