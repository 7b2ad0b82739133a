/*
 * Edit state for one weekly schedule entry of a rate detail, reporting which inputs are enabled
 * and whether the entry may be saved. ParentRate and ParentRateDetail supply context, Model holds
 * the schedule being edited, and every derived flag is computed on read rather than stored.
 * Setting any of the three raises change notifications for the flags that depend on it. Edits
 * inside the attached schedule are forwarded through Model_PropertyChanged, so bound views
 * re-query the flags after each change.
 */
using PeltaZa.BL.DTO.Admission.Rates;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;

using System;
using System.ComponentModel;


namespace PeltaZa.Pages.Rates.RatesActions
{
    internal class ManageRateDetailScheduleActionModel : INotifyPropertyChanged
    {
        private UxRate _parentRate;
        private UxRateDetail _parentRateDetail;
        private UxRateDetailSchedule _model;

        public event PropertyChangedEventHandler? PropertyChanged;

        public UxRate ParentRate
        {
            get => _parentRate;
            set
            {
                // This is a reference comparison, so assigning the same instance again raises no
                // notifications.
                if (_parentRate != value)
                {
                    _parentRate = value;
                    ApplySubscriptionConstraints();
                    OnPropertyChanged(nameof(ParentRate));
                    OnPropertyChanged(nameof(IsBaseRateEnabled));
                    OnPropertyChanged(nameof(IsOverRateTypeEnabled));
                    OnPropertyChanged(nameof(IsOverRateValueEnabled));
                    OnPropertyChanged(nameof(IsOverRateEnabled));
                    OnPropertyChanged(nameof(CanSave));
                }
            }
        }

        public UxRateDetail ParentRateDetail
        {
            get => _parentRateDetail;
            set
            {
                if (_parentRateDetail != value)
                {
                    _parentRateDetail = value;
                    OnPropertyChanged(nameof(ParentRateDetail));
                    // IsBaseRateEnabled is not raised here because it depends only on ParentRate.
                    OnPropertyChanged(nameof(IsOverRateTypeEnabled));
                    OnPropertyChanged(nameof(IsOverRateValueEnabled));
                    OnPropertyChanged(nameof(IsOverRateEnabled));
                    OnPropertyChanged(nameof(CanSave));
                }
            }
        }

        public UxRateDetailSchedule Model
        {
            get => _model;
            // The handler is detached from the previous schedule before the swap, so edits to a
            // replaced schedule no longer raise notifications on this model. Assigning null only
            // detaches.
            set
            {
                if (_model != null)
                {
                    _model.PropertyChanged -= Model_PropertyChanged;
                }

                _model = value;

                if (_model != null)
                {
                    _model.PropertyChanged += Model_PropertyChanged;
                    ApplySubscriptionConstraints();
                }

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Model)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
            }
        }

        /// <summary>
        /// The base rate input is disabled only for subscription rates. A null ParentRate leaves it
        /// enabled.
        /// </summary>
        public bool IsBaseRateEnabled => !(ParentRate is UxRate rate && rate.RateType == EnumRateType.Subscription);

        public void AttachModel(UxRateDetailSchedule model) => Model = model;

        public bool IsOverRateTypeEnabled => (ParentRateDetail is not null) && ParentRateDetail.VisitType == EnumVisitType.Time;
        /// <summary>
        /// With no Model, the null-conditional comparison is true, so this flag follows
        /// IsOverRateTypeEnabled, while IsOverRateEnabled below is false in that case.
        /// </summary>
        public bool IsOverRateValueEnabled => IsOverRateTypeEnabled && Model?.OverRateTimeDurationTypeId != EnumTimeDurationType.Undefined;
        public bool IsOverRateEnabled => IsOverRateTypeEnabled && Model?.OverRateTimeDurationTypeId is not null and not EnumTimeDurationType.Undefined;

        public bool CanSave
        {
            get
            {
                var schedule = Model;
                var rate = ParentRate;

                if (schedule is null || rate is null) return false;
                if (schedule.DayOfWeek == EnumDayOfWeek.Undefined) return false;
                // Start must be strictly before end, so a window whose start equals its end is
                // rejected.
                if (schedule.StartTime >= schedule.EndTime) return false;
                // Only the Rate type needs a positive base rate. Other rate types, such as
                // Subscription, may keep zero.
                if (rate.RateType == EnumRateType.Rate && schedule.BaseRate <= 0) return false;

                // Overnight-specific
                if (IsOverRateTypeEnabled &&
                    (schedule.OverRateTimeDurationTypeId != EnumTimeDurationType.Undefined || schedule.OverRateTimeDurationValue > 0 || schedule.OverRate > 0))
                {
                    // Filling any one of the three over-rate fields makes all three mandatory. For
                    // example, a defined duration type with value 0 and OverRate 5 fails at the
                    // value check, while leaving all three empty skips this block. If the detail
                    // is not time-based, these fields are ignored.
                    if (schedule.OverRateTimeDurationTypeId == EnumTimeDurationType.Undefined) return false;
                    if (schedule.OverRateTimeDurationValue <= 0) return false;
                    if (schedule.OverRate <= 0) return false;
                }

                return true;
            }
        }

        /// <summary>
        /// This ignores which schedule property changed and re-raises every derived flag, because
        /// any field can affect CanSave.
        /// </summary>
        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsBaseRateEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsOverRateTypeEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsOverRateValueEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsOverRateEnabled)));
        }

        private void ApplySubscriptionConstraints()
        {
        }

        protected void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
