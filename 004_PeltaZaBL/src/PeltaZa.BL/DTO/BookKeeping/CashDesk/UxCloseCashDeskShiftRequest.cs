/*
 * Request to close a cash desk shift, naming both the desk and the shift by id.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCloseCashDeskShiftRequest
    {
        [ProtoMember(1)]
        public int CashDeskId { get; set; }

        [ProtoMember(2)]
        public int CashDeskShiftId { get; set; }
    }
}
