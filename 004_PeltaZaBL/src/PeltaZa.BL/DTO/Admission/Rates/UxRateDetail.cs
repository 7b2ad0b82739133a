/*
 * One line of a rate: the venue or rental kit it applies to, an amount per visit, a visit type and
 * weekly schedules, sent over protobuf and bound to a grid. Each setter stores its backing field
 * and raises PropertyChanged. Several setters also raise the name of a computed column, so a bound
 * grid refreshes SourceName or AmountInVisitDisplay. Those two read-only properties carry no
 * ProtoMember and are rebuilt from the stored fields on each read. Most stored fields are hidden
 * from the rates grid, which shows the computed columns, IsRent and VisitType.
 */
using PeltaZa.BL.Attributes;
using BRIRAREN.Libs.Admission;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PeltaZa.BL.DTO.Admission.Rates
{

    [ProtoContract]
    public class UxRateDetail : INotifyPropertyChanged
    {
        #region Private Variables

        private int _rateDetailId;

        private int _rateId;

        private int _venueId;

        private string _venueName;

        private int _amountInVisit;

        /// <summary>
        /// Starts as an empty list, so a newly built detail has a non-null RateDetailSchedules.
        /// </summary>
        private IList<UxRateDetailSchedule> _rateDetailSchedules = new List<UxRateDetailSchedule>();

        private bool _isRent;

        private int _rentalKitId;

        /// <summary>
        /// A new detail defaults to Enter, so AmountInVisitDisplay shows the plain number until
        /// VisitType is set to Time.
        /// </summary>
        private EnumVisitType _visitType = EnumVisitType.Enter;

        private string _rentalKitName;

        #endregion

        /// <summary>
        /// Raised on every set, with no check that the value changed, so assigning the same value
        /// still notifies listeners.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        [ProtoMember(1)]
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

        [ProtoMember(2)]
        [GridIgnore(EnumPages.EnumRates)]
        public int RateId
        {
            get
            {
                return _rateId;
            }
            set
            {
                _rateId = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RateId)));
            }
        }

        [ProtoMember(3)]
        [GridIgnore(EnumPages.EnumRates)]
        public int VenueId
        {
            get
            {
                return _venueId;
            }
            set
            {
                _venueId = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VenueId)));
            }
        }

        [ProtoMember(4)]
        [GridIgnore(EnumPages.EnumRates)]
        public string VenueName
        {
            get { return _venueName; }
            set
            {
                _venueName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VenueName)));
                // SourceName falls back to VenueName when no rental kit name is present, so a
                // venue change can alter the displayed source.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SourceName)));
            }
        }

        /// <summary>
        /// Prefers a rental kit name that has any non-whitespace text, then the venue name, then
        /// empty. For example, a kit name of "Skates" always wins, while a blank kit name with
        /// venue "Pool" gives "Pool". Null or whitespace in both gives an empty string.
        /// </summary>
        [GridHeaderName("UxRateDetail_SourceName")]
        public string SourceName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(RentalKitName) == false)
                    return RentalKitName;
                else
                {
                    if (string.IsNullOrWhiteSpace(VenueName) == true)
                    {
                        return string.Empty;
                    }
                    else
                        return VenueName;
                }
            }
        }

        [GridIgnore(EnumPages.EnumRates)]
        [ProtoMember(7)]
        public int AmountInVisit
        {
            get { return _amountInVisit; }
            set
            {
                _amountInVisit = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountInVisit)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountInVisitDisplay)));
            }
        }

        /// <summary>
        /// For Time visits the amount is read as seconds and shown as hours:minutes:seconds, so
        /// 93784 gives 26:03:04 and 90 gives 00:01:30. Negative values are clamped to 00:00:00. Any
        /// other visit type prints the raw integer, for example 3.
        /// </summary>
        [GridHeaderName("UxRateDetail_AmountInVisit")]
        public string AmountInVisitDisplay
        {
            get
            {
                if (VisitType == EnumVisitType.Time)
                {
                    // AmountInVisit is stored in seconds (e.g. 14400 = 4 hours)
                    var timeSpan = TimeSpan.FromSeconds(Math.Max(0, AmountInVisit));
                    // The cast truncates TotalHours, so hours past 24 keep counting instead of
                    // rolling into days as TimeSpan.Hours would.
                    int hours = (int)timeSpan.TotalHours;
                    // The 00 format pads to two digits but does not cap, so 100 hours prints as
                    // 100:00:00.
                    return $"{hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
                }
                else
                {
                    return AmountInVisit.ToString();
                }
            }
        }

        [GridIgnore(EnumPages.EnumRates)]
        [ProtoMember(8)]
        public IList<UxRateDetailSchedule> RateDetailSchedules
        {
            get { return _rateDetailSchedules; }
            set
            {
                // Only replacing the whole list raises a change; adding to or removing from the
                // existing list raises nothing from this class.
                _rateDetailSchedules = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RateDetailSchedules)));
            }
        }

        [GridHeaderName("UxRateDetail_IsRent")]
        [ProtoMember(9)]
        public bool IsRent
        {
            get { return _isRent; }
            set
            {
                _isRent = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsRent)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SourceName)));
            }
        }

        [GridIgnore(EnumPages.EnumRates)]
        [ProtoMember(10)]
        public int RentalKitId
        {
            get { return _rentalKitId; }
            set
            {
                _rentalKitId = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RentalKitId)));
            }
        }

        [GridIgnore(EnumPages.EnumRates)]
        [ProtoMember(11)]
        public string RentalKitName
        {
            get { return _rentalKitName; }
            set
            {
                _rentalKitName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RentalKitName)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SourceName)));
            }
        }
        [GridHeaderName("UxRateDetail_VisitType")]
        [ProtoMember(6)]
        public EnumVisitType VisitType
        {
            get { return _visitType; }
            set
            {
                _visitType = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(VisitType)));
                // AmountInVisitDisplay reads VisitType, so switching type re-renders the amount.
                // For example, 90 shows as 00:01:30 under Time and as 90 otherwise.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountInVisitDisplay)));
            }
        }
    }
}
