/*
 * Returns a list of UxCashDesk records, which raise change events once bound, with warning and
 * error lists under tags 101 and 102; all three lists start empty.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

using ProtoBuf;

using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDesksResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxCashDesk> CashDesks { get; set; } = new List<UxCashDesk>();

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
