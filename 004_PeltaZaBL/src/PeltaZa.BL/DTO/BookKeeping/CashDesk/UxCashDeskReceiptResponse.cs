/*
 * Returns the id of a stored cash desk receipt with warning and error lists; those lists use tags
 * 101 and 102, apart from the payload tag, and start empty rather than null.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

using ProtoBuf;

using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDeskReceiptResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public int CashDeskReceiptId { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
