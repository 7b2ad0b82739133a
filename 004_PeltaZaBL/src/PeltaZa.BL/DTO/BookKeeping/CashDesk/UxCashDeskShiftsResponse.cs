/*
 * Returns cash desk shifts as groups, each with an OpenTime and its own shift list, together with
 * warnings, errors and a pagination block. Pagination sits at tag 111, away from the payload tag 1
 * and the message tags 101 and 102, and the group and shift lists start empty.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;

using ProtoBuf;

using System;
using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDeskShiftsResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public IList<UxCashDeskShiftDateGroup> DateGroups { get; set; } 
        = new List<UxCashDeskShiftDateGroup>();

        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();

        [ProtoMember(111)]
        public UxPageResponse Pagination { get; set; }
    }

    [ProtoContract]
    public class UxCashDeskShiftDateGroup
    {
        [ProtoMember(1)]
        public DateTime OpenTime { get; set; }

        [ProtoMember(2)]
        public IList<UxCashDeskShift> CashDeskShifts { get; set; }
        = new List<UxCashDeskShift>();
    }

    /// <summary>
    /// One shift as shown in lists. CloseTime is nullable, so a shift can carry no close time;
    /// IsClosed is a separate flag and nothing here keeps the two in step.
    /// </summary>
    [ProtoContract]
    public class UxCashDeskShift
    {
        [ProtoMember(1)]
        public int CashDeskShiftId { get; set; }

        [ProtoMember(2)]
        public int CashDeskId { get; set; }

        [ProtoMember(3)]
        public string CashDeskName { get; set; }

        [ProtoMember(4)]
        public string UserName { get; set; }

        [ProtoMember(5)]
        public string CashDeskShiftReport { get; set; }

        [ProtoMember(6)]
        public double CashBalance { get; set; }

        [ProtoMember(7)]
        public double CardBalance { get; set; }

        /// <summary>
        /// TotalBalance is stored as sent, not computed from the cash and card balances in this
        /// type.
        /// </summary>
        [ProtoMember(8)]
        public double TotalBalance { get; set; }

        [ProtoMember(9)]
        public double CheckboxBalance { get; set; }

        [ProtoMember(10)]
        public bool IsClosed { get; set; }

        [ProtoMember(11)]
        public DateTime OpenTime { get; set; }

        [ProtoMember(12)]
        public DateTime? CloseTime { get; set; }

        [ProtoMember(13)]
        public string CloseUserName { get; set; }
    }
}
