/*
 * POS terminal settings: which bank implementation the terminal uses and its merchant id, which is
 * empty by default.
 */
using BRIRAREN.Libs.BookKeeping;
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxPosTerminalSettings
    {
        [ProtoMember(1)]
        public EnumPosBankImplementation PosBankImplementation { get; set; }

        [ProtoMember(2)]
        public string MerchantId { get; set; } = string.Empty;
    }
}
