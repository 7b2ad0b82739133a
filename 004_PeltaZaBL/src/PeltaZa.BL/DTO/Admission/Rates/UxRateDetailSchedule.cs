/*
 * One time window of a rate detail for a day of the week, holding a start and end time, a base
 * rate, and an over-rate with its duration type and value. It is sent over protobuf and bound to
 * the rates grid. Every property stores its backing field and raises PropertyChanged with its own
 * name only, since no computed property here depends on another. All nine properties are
 * serialized as fields 1 to 9. The two IDs are hidden from the rates grid, and the other seven get
 * header keys.
 */
using PeltaZa.BL.Attributes;
using BRIRAREN.Libs.Protos.Common.Protos;
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PeltaZa.BL.DTO.Admission.Rates
{

    [ProtoContract]
    public class UxRateDetailSchedule : INotifyPropertyChanged
    {
        #region Private Variables

        private int _rateDetailScheduleId;

        private int _rateDetailId;

        /// <summary>
        /// The type is EnumDayOfWeek from the shared protos library, not System.DayOfWeek. Inside
        /// this class, the name DayOfWeek refers to the property below, not the System type.
        /// </summary>
        private EnumDayOfWeek _dayOfWeek;

        /// <summary>
        /// StartTime and EndTime are stored as full DateTime values, and this class enforces no
        /// order between them.
        /// </summary>
        private DateTime _startTime;

        private DateTime _endTime;

        private double _baseRate;

        private EnumTimeDurationType _overRateTimeDurationTypeId;

        private int _overRateTimeDurationValue;

        private double _overRate;

        #endregion

        /// <summary>
        /// Raised on every set, even when the new value equals the old one, with exactly one
        /// property name per set.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        [ProtoMember(1)]
        [GridIgnore(EnumPages.EnumRates)]
        public int RateDetailScheduleId
        {
            get
            {
                return _rateDetailScheduleId;
            }
            set
            {
                _rateDetailScheduleId = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RateDetailScheduleId)));
            }
        }

        [ProtoMember(2)]
        [GridIgnore(EnumPages.EnumRates)]
        public int RateDetailId
        {
            get
            {
                return _rateDetailId;
            }
            set
            {
                _rateDetailId = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RateDetailId)));
            }
        }

        /// <summary>
        /// protobuf-net writes the enum as its underlying integer, so the numeric values must match
        /// on both ends.
        /// </summary>
        [GridHeaderName("UxRateDetailSchedule_DayOfWeek")]
        [ProtoMember(3)]
        public EnumDayOfWeek DayOfWeek
        {
            get
            {
                return _dayOfWeek;
            }
            set
            {
                _dayOfWeek = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DayOfWeek)));
            }
        }

        [GridHeaderName("UxRateDetailSchedule_StartTime")]
        [ProtoMember(4)]
        public DateTime StartTime
        {
            get
            {
                return _startTime;
            }
            set
            {
                _startTime = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StartTime)));
            }
        }

        [GridHeaderName("UxRateDetailSchedule_EndTime")]
        [ProtoMember(5)]
        public DateTime EndTime
        {
            get
            {
                return _endTime;
            }
            set
            {
                _endTime = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(EndTime)));
            }
        }

        [GridHeaderName("UxRateDetailSchedule_BaseRate")]
        [ProtoMember(6)]
        public double BaseRate
        {
            get
            {
                return _baseRate;
            }
            set
            {
                _baseRate = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(BaseRate)));
            }
        }

        [GridHeaderName("UxRateDetailSchedule_OverRateTimeDurationType")]
        [ProtoMember(7)]
        public EnumTimeDurationType OverRateTimeDurationTypeId
        {
            get
            {
                return _overRateTimeDurationTypeId;
            }
            set
            {
                _overRateTimeDurationTypeId = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverRateTimeDurationTypeId)));
            }
        }

        [GridHeaderName("UxRateDetailSchedule_OverRateTimeDurationValue")]
        [ProtoMember(8)]
        public int OverRateTimeDurationValue
        {
            get
            {
                return _overRateTimeDurationValue;
            }
            set
            {
                _overRateTimeDurationValue = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverRateTimeDurationValue)));
            }
        }

        [GridHeaderName("UxRateDetailSchedule_OverRate")]
        [ProtoMember(9)]
        public double OverRate
        {
            get
            {
                return _overRate;
            }
            set
            {
                _overRate = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OverRate)));
            }
        }
    }
}
