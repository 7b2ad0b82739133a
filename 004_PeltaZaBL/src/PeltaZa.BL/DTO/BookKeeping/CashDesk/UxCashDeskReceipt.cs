/*
 * Describes a cash desk receipt as a tree of protobuf contracts: the receipt links a desk, shift,
 * account and transaction by id and holds one payment info, a list of cart items and optional
 * advanced settings, while payment info can nest bank transaction details and each cart item can
 * nest attached action data.
 */
using BRIRAREN.Libs.BookKeeping;

using ProtoBuf;

using System;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDeskReceipt
    {
        [ProtoMember(1)]
        public int CashDeskReceiptId { get; set; }

        [ProtoMember(2)]
        public int CashDeskId { get; set; }

        [ProtoMember(3)]
        public int CashDeskShiftId { get; set; }

        [ProtoMember(4)]
        public int AccountId { get; set; }

        [ProtoMember(5)]
        public UxCashDeskReceiptPaymentInfo ReceiptPaymentInfo { get; set; }

        /// <summary>
        /// Starts as an empty list, so a new receipt can take items without a null check unless the
        /// property is later replaced with null.
        /// </summary>
        [ProtoMember(6)]
        public List<UxCashDeskReceiptCartItem> CartItems { get; set; } = new();

        [ProtoMember(7)]
        public UxCashDeskReceiptAdvancedSettings AdvancedSettings { get; set; }

        [ProtoMember(8)]
        public int CashDeskTransactionId { get; set; }
    }

    /// <summary>
    /// Also reused by UxCashInOutRequest as its AdvancedSettings.
    /// </summary>
    [ProtoContract]
    public class UxCashDeskReceiptAdvancedSettings
    {
        [ProtoMember(1)]
        public int OverrideUserId { get; set; }
    }

    [ProtoContract]
    public class UxCashDeskReceiptAttachedActionData
    {
        [ProtoMember(1)]
        public string Identifier { get; set; }

        [ProtoMember(2)]
        public int EmployeeId { get; set; }
    }

    [ProtoContract]
    public class UxCashDeskReceiptBankTransactionInfo
    {
        [ProtoMember(1)]
        public string TransactionId { get; set; }

        [ProtoMember(2)]
        public DateTime TransactionTime { get; set; }

        [ProtoMember(3)]
        public string Message { get; set; }
    }

    [ProtoContract]
    public class UxCashDeskReceiptCartItem
    {
        [ProtoMember(1)]
        public int RateId { get; set; }

        [ProtoMember(2)]
        public int Quantity { get; set; }

        /// <summary>
        /// Price is a double, so sums over many items can carry binary rounding error.
        /// </summary>
        [ProtoMember(3)]
        public double Price { get; set; }

        [ProtoMember(4)]
        public EnumCashDeskTransactionType TransactionType { get; set; }

        [ProtoMember(5)]
        public UxCashDeskReceiptAttachedActionData AttachedActionData { get; set; }
    }

    /// <summary>
    /// Amount, like cart prices, is a double; nothing in these types ties it to the total of the
    /// cart items.
    /// </summary>
    [ProtoContract]
    public class UxCashDeskReceiptPaymentInfo
    {
        [ProtoMember(1)]
        public EnumPaymentType PaymentType { get; set; }

        [ProtoMember(2)]
        public UxCashDeskReceiptBankTransactionInfo BankTransactionInfo { get; set; }

        [ProtoMember(3)]
        public string Description { get; set; }

        [ProtoMember(4)]
        public double Amount { get; set; }
    }
}
