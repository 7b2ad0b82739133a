/*
 * Describes one account transaction as sent over protobuf. It holds the transaction ID, the
 * subscription it belongs to, an optional rate name, separate cash and bonus amounts, the payment
 * and transaction types as strings, the time and a description. UxAccountTransactionsResponse
 * carries these as its rows.
 */
using ProtoBuf;
using System;

namespace PeltaZa.BL.DTO.Accounts.Transactions
{
    [ProtoContract]
    public class UxAccountTransaction
    {
        [ProtoMember(1)]
        public int AccountTransactionId { get; set; }

        [ProtoMember(2)]
        public int AccountSubscriptionId { get; set; }


        [ProtoMember(3)]
        public string? RateName { get; set; }

        /// <summary>
        /// Cash and bonus amounts are kept as two separate doubles, matching the separate Balance
        /// and BonusBalance on UxAccount.
        /// </summary>
        [ProtoMember(4)]
        public double CashAmount { get; set; }

        [ProtoMember(5)]
        public double BonusAmount { get; set; }

        [ProtoMember(6)]
        public string PaymentType { get; set; }

        [ProtoMember(7)]
        public string TransactionType { get; set; }

        [ProtoMember(8)]
        public DateTime TransactionTime { get; set; }

        [ProtoMember(9)]
        public string Description { get; set; }
    }
}
