/*
 * Protobuf request for one account's activity, with an optional date range, a flag asking for a
 * CSV export, and paging settings.
 */
using PeltaZa.BL.DTO.Search;
using ProtoBuf;
using System;

namespace PeltaZa.BL.DTO.Accounts.Subscriptions
{
    [ProtoContract]
    public class UxAccountActivityRequest
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }

        [ProtoMember(4)]
        public DateTime? FromDate { get; set; }

        [ProtoMember(5)]
        public DateTime? ToDate { get; set; }

        [ProtoMember(6)]
        public bool IsCsvRequired { get; set; }

        /// <summary>
        /// When the caller sets nothing, the request asks for page 1 with 10 rows per page.
        /// </summary>
        [ProtoMember(100)]
        public UxPageRequest PageRequest { get; set; } = new()
        {
            Page = 1,
            PageSize = 10
        };
    }
}
