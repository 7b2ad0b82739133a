/*
 * Reports the outcome of a cash desk shift action: its id, type and status, an external id, and an
 * optional prepared receipt and POS terminal settings.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

using BRIRAREN.Libs.BookKeeping;

using ProtoBuf;

using System.Collections.Generic;

namespace PeltaZa.BL.DTO.BookKeeping.CashDesk
{
    [ProtoContract]
    public class UxCashDeskShiftActionResponse : IWarningsErrorsApiHubResponse
    {
        [ProtoMember(1)]
        public int ActionId { get; set; }

        [ProtoMember(2)]
        public EnumCashDeskShiftActionType ActionType { get; set; }

        [ProtoMember(3)]
        public EnumCashDeskShiftActionStatusType ActionStatus { get; set; }

        [ProtoMember(4)]
        public UxPreparedReceipt PreparedReceipt { get; set; }

        [ProtoMember(5)]
        public string ExternalId { get; set; }

        [ProtoMember(6)]
        public UxPosTerminalSettings PosTerminalSettings { get; set; }

        /// <summary>
        /// Warnings and errors keep tags 101 and 102 as in the other response types here, leaving 1
        /// to 6 for payload fields; both lists start empty.
        /// </summary>
        [ProtoMember(101)]
        public IList<UxResponseWarning> Warnings { get; set; } = new List<UxResponseWarning>();

        [ProtoMember(102)]
        public IList<UxResponseError> Errors { get; set; } = new List<UxResponseError>();
    }
}
