/*
 * Describes one tariffication pause and one day of pause totals, both as protobuf contracts. The
 * derived time spans carry no tag, so they are computed on each read and are not sent.
 */
using System;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Admission.TarifficationPause
{
    [ProtoContract]
    public class UxTarifficationPause
    {
        [ProtoMember(1)]
        public int PauseId { get; set; }

        [ProtoMember(2)]
        public DateTime StartedAt { get; set; }

        [ProtoMember(3)]
        public int StartedByUserId { get; set; }

        [ProtoMember(4)]
        public DateTime? EndedAt { get; set; }

        [ProtoMember(5)]
        public int EndedByUserId { get; set; }

        [ProtoMember(6)]
        public string Reason { get; set; } = string.Empty;

        [ProtoMember(7)]
        public DateTime? ForceExitCompletedAt { get; set; }

        [ProtoMember(8)]
        public int LedOutCount { get; set; }

        [ProtoMember(9)]
        public int HeldRentCount { get; set; }

        /// <summary>
        /// A pause with no EndedAt is measured against the local clock. For example, a pause
        /// started at 10:00 and read at 10:45 gives 45 minutes, and the value keeps growing on
        /// later reads.
        /// </summary>
        public TimeSpan Duration => (EndedAt ?? DateTime.Now) - StartedAt;
    }

    [ProtoContract]
    public class UxTarifficationPauseDay
    {
        [ProtoMember(1)]
        public DateOnly Date { get; set; }

        [ProtoMember(2)]
        public int PausesCount { get; set; }

        [ProtoMember(3)]
        public int PausedSeconds { get; set; }

        [ProtoMember(4)]
        public int LedOutCount { get; set; }

        [ProtoMember(5)]
        public int HeldRentCount { get; set; }

        /// <summary>
        /// Converts the stored seconds, so 5400 gives 1 hour 30 minutes.
        /// </summary>
        public TimeSpan PausedTime => TimeSpan.FromSeconds(PausedSeconds);
    }
}
