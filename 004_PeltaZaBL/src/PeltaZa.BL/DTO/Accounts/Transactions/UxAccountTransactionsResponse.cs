/*
 * Returns one page of account transactions over protobuf, with an optional CSV report string,
 * paging details, and the warning and error lists required by IWarningsErrorsApiHubResponse. The
 * three lists start empty, so code that builds a response can add to them without null checks.
 */
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Accounts.Transactions
{
    [ProtoContract]
    public class UxAccountTransactionsResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxAccountTransaction> AccountTransactions { get; set; } = new List<UxAccountTransaction>();

        [ProtoMember(2)]
        public string? CsvReport { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until the sender sets it.
        /// </summary>
        [ProtoMember(100)]
        public UxPageResponse PageResponse { get; set; }

        [ProtoMember(101)] public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();
        [ProtoMember(102)] public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
