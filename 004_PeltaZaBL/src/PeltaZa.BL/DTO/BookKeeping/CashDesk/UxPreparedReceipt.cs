/*
 * A prepared receipt sent as base64 text, with its id, content type and length. The strings start
 * empty.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxPreparedReceipt
    {
        [ProtoMember(1)]
        public string ReceiptId { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string Base64Data { get; set; } = string.Empty;

        [ProtoMember(3)]
        public string ContentType { get; set; } = string.Empty;

        [ProtoMember(4)]
        public long ContentLength { get; set; }
    }
}
