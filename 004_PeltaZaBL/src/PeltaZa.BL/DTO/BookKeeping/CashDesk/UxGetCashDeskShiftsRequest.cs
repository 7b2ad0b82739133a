/*
 * Request for the shifts of one cash desk. The range can be limited by the optional From and To
 * values, and closed shifts can be included on request.
 */
using System;
using ProtoBuf;
using PeltaZa.BL.DTO.Search;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxGetCashDeskShiftsRequest
    {
        [ProtoMember(1)]
        public int CashDeskId { get; set; }

        [ProtoMember(2)]
        public DateTime? From { get; set; }

        [ProtoMember(3)]
        public DateTime? To { get; set; }

        [ProtoMember(4)]
        public bool IncludeClosed { get; set; }

        /// <summary>
        /// Defaults to the first page of 10 entries when no page is set.
        /// </summary>
        [ProtoMember(100)]
        public UxPageRequest PageRequest { get; set; } = new() { Page = 1, PageSize = 10 };
    }
}
