/*
 * Request to open a cash desk shift. It names the desk and shift by id and carries the cashier
 * PIN, which starts empty.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxOpenCashDeskShiftRequest
    {
        [ProtoMember(1)]
        public int CashDeskId { get; set; }

        [ProtoMember(2)]
        public int CashDeskShiftId { get; set; }

        [ProtoMember(3)]
        public string CashierPin { get; set; } = string.Empty;
    }
}
