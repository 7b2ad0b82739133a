/*
 * Carries a cash amount for a given cash desk and shift, with optional
 * UxCashDeskReceiptAdvancedSettings and an external id.
 */
using ProtoBuf;


namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashInOutRequest
    {
        [ProtoMember(1)]
        public int CashDeskId { get; set; }

        [ProtoMember(2)]
        public int CashDeskShiftId { get; set; }

        [ProtoMember(3)]
        public double Amount { get; set; }

        [ProtoMember(4)]
        public UxCashDeskReceiptAdvancedSettings AdvancedSettings { get; set; }

        [ProtoMember(5)]
        public string ExternalId { get; set; }
    }
}
