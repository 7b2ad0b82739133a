/*
 * Reply to pause queries. It holds the pause in progress if there is one, a history list, per-day
 * report rows, report pauses and overall totals, plus warnings and errors on tags 101 and 102.
 */
using PeltaZa.BL.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.TarifficationPause
{
    [ProtoContract]
    public class UxTarifficationPauseResponse : IWarningsErrorsApiHubResponse
    {
        /// <summary>
        /// Nullable, so a reply with no pause in progress leaves this null, while the lists start
        /// empty.
        /// </summary>
        [ProtoMember(1)]
        public UxTarifficationPause? CurrentPause { get; set; }

        [ProtoMember(2)]
        public System.Collections.Generic.IList<UxTarifficationPause> History { get; set; } = new System.Collections.Generic.List<UxTarifficationPause>();

        [ProtoMember(3)]
        public System.Collections.Generic.IList<UxTarifficationPauseDay> ReportRows { get; set; } = new System.Collections.Generic.List<UxTarifficationPauseDay>();

        /// <summary>
        /// Totals are plain seconds. An int holds up to 2,147,483,647 seconds, which is about 68
        /// years.
        /// </summary>
        [ProtoMember(4)]
        public int TotalPausedSeconds { get; set; }

        [ProtoMember(5)]
        public int TotalPausesCount { get; set; }

        [ProtoMember(6)]
        public System.Collections.Generic.IList<UxTarifficationPause> ReportPauses { get; set; } = new System.Collections.Generic.List<UxTarifficationPause>();

        [ProtoMember(101)]
        public System.Collections.Generic.IList<PeltaZa.BL.DTO.Common.UxResponseWarning> Warnings { get; set; } = new System.Collections.Generic.List<PeltaZa.BL.DTO.Common.UxResponseWarning>();

        [ProtoMember(102)]
        public System.Collections.Generic.IList<PeltaZa.BL.DTO.Common.UxResponseError> Errors { get; set; } = new System.Collections.Generic.List<PeltaZa.BL.DTO.Common.UxResponseError>();
    }
}
