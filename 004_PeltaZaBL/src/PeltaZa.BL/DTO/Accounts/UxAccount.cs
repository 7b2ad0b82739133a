/*
 * Account record exchanged over protobuf: its IDs, name, cash and bonus balances, status,
 * timestamps, attached identifiers and optional owner contact details. Members 1 to 18 travel on
 * the wire. HasCard and IsActive are recomputed on every read from AccountIdentifiers and
 * AccountStatus. The last four amounts carry no ProtoMember, so protobuf-net neither writes nor
 * reads them.
 */
using BRIRAREN.Libs.Accounts;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxAccount
    {
        [ProtoMember(1)]
        public int AccountId { get; set; }

        [ProtoMember(2)]
        public int BranchId { get; set; }

        [ProtoMember(3)]
        public int UserId { get; set; }

        [ProtoMember(4)]
        public string Name { get; set; }

        [ProtoMember(5)]
        public double Balance { get; set; }

        [ProtoMember(6)]
        public DateTime LastTransactionTime { get; set; }

        [ProtoMember(7)]
        public DateTime LastActivityTime { get; set; }

        [ProtoMember(8)]
        public bool IsMain { get; set; }

        [ProtoMember(9)]
        public DateTime CreatedTime { get; set; }

        [ProtoMember(10)]
        public DateTime LastModifiedTime { get; set; }

        [ProtoMember(11)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// HasCard treats a null list, null entries and deleted entries alike. An empty list, or
        /// one whose entries all have IsDeleted set, gives false.
        /// </summary>
        [ProtoMember(12)]
        public List<UxAccountIdentifier> AccountIdentifiers { get; set; } = new List<UxAccountIdentifier>();

        [ProtoMember(13)]
        public string? PersonName { get; set; }

        [ProtoMember(14)]
        public string? PersonEmail { get; set; }

        [ProtoMember(15)]
        public string? PersonPhone { get; set; }

        [ProtoMember(16)]
        public DateOnly DayOfBirth { get; set; }

        [ProtoMember(17)]
        public double BonusBalance { get; set; }

        /// <summary>
        /// IsActive maps this to an int. For example, PendingKyc gives 1, while any status outside
        /// Active, PendingKyc and KycVerified gives 0.
        /// </summary>
        [ProtoMember(18)]
        public EnumAccountStatus AccountStatus { get; set; }

        // The account has an identifier (card) that is not deleted
        public bool HasCard => AccountIdentifiers?.Exists(i => i != null && !i.IsDeleted) ?? false;

        // 1 when the account's status lets it pay at the cash desk, 0 when blocked or undefined
        public int IsActive => AccountStatus is EnumAccountStatus.Active or EnumAccountStatus.PendingKyc or EnumAccountStatus.KycVerified ? 1 : 0;

        // Wallet amounts of the cash desk's pre-payment actions; the server's contract does not send them
        public double DailyCredit { get; set; }

        /// <summary>
        /// Like DailyCredit, it has no ProtoMember, so a deserialized account leaves it at 0.
        /// </summary>
        public double DailyCreditTempted { get; set; }

        public int EntryDaysRemainingQuantity { get; set; }

        public double TotalTemptedAmount { get; set; }
    }
}
