/*
 * Wraps a single UxCashDeskShift, defined with the shift list response, plus warning and error
 * lists that start empty; CashDeskShift itself stays null until set.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

using ProtoBuf;

using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDeskShiftResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public UxCashDeskShift CashDeskShift { get; set; }

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
