/*
 * Request carrying a pause reason, a date range given as FromDate and ToDate, and how many history
 * entries to return.
 */
using System;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.TarifficationPause
{
    [ProtoContract]
    public class UxTarifficationPauseRequest
    {
        [ProtoMember(1)]
        public string Reason { get; set; } = string.Empty;

        [ProtoMember(2)]
        public DateOnly FromDate { get; set; }

        [ProtoMember(3)]
        public DateOnly ToDate { get; set; }

        [ProtoMember(4)]
        public int HistoryCount { get; set; }
    }
}
