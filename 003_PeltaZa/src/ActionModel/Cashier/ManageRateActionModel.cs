/*
 * Drives a form for creating or editing one admission rate. It holds the rate, decides from its
 * RateType and the edit mode which editors are enabled and whether saving is allowed, and sends
 * the rate to the rate service. A change to the bound rate, a newly assigned rate instance or a
 * change of IsEditMode runs UpdateFieldStates. That method rewrites the enablement flags, may
 * overwrite dependent fields of the rate, and then announces every flag and CanSave. Saving goes
 * through saveButton_Click, which neutralises disabled fields before SaveRate sends the rate; on a
 * nonzero returned id it raises Saved and navigates back.
 */
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.Controls;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel;
using System.Linq;

namespace PeltaZa.ActionModel.Cashier
{
    internal class ManageRateActionModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Created by the field initializer rather than the setter, so this first instance has no
        /// PropertyChanged subscription, and edits to it only update the flags once a rate is
        /// assigned through uxRate.
        /// </summary>
        private UxRate _uxRate = new UxRate();
        public UxRate uxRate
        {
            get => _uxRate;
            set
            {
                // The old instance is unsubscribed before it is replaced, so only the current rate
                // drives UpdateFieldStates.
                if (_uxRate != null)
                {
                    _uxRate.PropertyChanged -= UxRate_PropertyChanged;
                }
                _uxRate = value;
                if (_uxRate != null)
                {
                    _uxRate.PropertyChanged += UxRate_PropertyChanged;
                }
                // Ensure duration type is always Day when a new rate instance is assigned
                try
                {
                    // Duration type is fixed to Day for every rate, so an incoming rate with, for
                    // example, an Undefined duration type is corrected before the flags are
                    // computed.
                    if (_uxRate != null && _uxRate.DurationType != BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Day)
                    {
                        _uxRate.DurationType = BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Day;
                    }
                }
                catch { }

                // Announced before the flags are recomputed, so bindings see the new rate first
                // and then the refreshed enablement flags and CanSave.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(uxRate)));
                UpdateFieldStates();
            }
        }

        /// <summary>
        /// These flags have private setters that raise nothing; UpdateFieldStates is their only
        /// writer and notifies each of them at its end, so a new flag must be added to that
        /// notification list to reach the view.
        /// </summary>
        public bool IsDurationTypeEnabled { get; private set; } = true;
        public bool IsDurationValueEnabled { get; private set; } = true;
        public bool IsSellingTypeEnabled { get; private set; } = true;
        public bool IsActivationTypeEnabled { get; private set; } = true;
        public bool IsEligibleForExternalSaleEnabled { get; private set; } = true;
        public bool IsPriceEnabled { get; private set; } = true;
        public bool IsPriorityEnabled { get; private set; } = true;
        public bool IsOpenDateEnabled { get; private set; } = true;
        public bool IsCloseDateEnabled { get; private set; } = true;

        /// <summary>
        /// Set from outside and only notifies; it takes no part in UpdateFieldStates or in save
        /// validation.
        /// </summary>
        private bool _isRateTypeEnabled = true;
        public bool IsRateTypeEnabled
        {
            get => _isRateTypeEnabled;
            set
            {
                if (_isRateTypeEnabled != value)
                {
                    _isRateTypeEnabled = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsRateTypeEnabled)));
                }
            }
        }

        private bool _isEditMode = false;
        /// <summary>
        /// Changing edit mode recomputes the flags because asset selection is turned off for an
        /// Asset rate in edit mode.
        /// </summary>
        public bool IsEditMode
        {
            get => _isEditMode;
            set
            {
                if (_isEditMode != value)
                {
                    _isEditMode = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEditMode)));
                    UpdateFieldStates();
                }
            }
        }

        /// <summary>
        /// True only for an Asset rate outside edit mode.
        /// </summary>
        public bool IsAssetSelectionEnabled { get; private set; } = false;

        public bool CanSave { get; private set; } = false;

        /// <summary>
        /// Re-raises the rate's own property name with this view model as sender, then recomputes,
        /// so every field edit re-evaluates enablement and CanSave.
        /// </summary>
        private void UxRate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
            UpdateFieldStates();
        }

        /// <summary>
        /// Must be assigned before a rate group search can be cancelled, since a cancelled search
        /// resets it.
        /// </summary>
        public SwitchButton switchButton { get; set; }

        /// <summary>
        /// Opens the modal rate group search; choosing an entry copies its Result text and Id into
        /// the rate.
        /// </summary>
        public void SearchRateGroupButton_Clicked(object sender, EventArgs e)
        {
            //show LiteSearchModalController
            var selectedRateGroup = LiteSearchModalController.ShowLightSearchWindowDialog<BL.DTO.Search.UxLiteSearchItem>(
                BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType.RateGroups,
                BRIRAREN.Libs.Protos.Common.Protos.EnumField.RateGroupName,
                null,
                false);

            // A closed or cancelled dialog gives null; the switch button goes back to its first
            // state while the rate keeps whatever group it had.
            if (selectedRateGroup == null)
            {
                switchButton.SetFirstState();
                return;
            }

            uxRate.RateGroupName = selectedRateGroup.Result;
            uxRate.RateGroupId = selectedRateGroup.Id;
        }

        /// <summary>
        /// Clears the group; RateGroupId 0 makes ValidateCanSave fail until a group is chosen
        /// again.
        /// </summary>
        public void IconicButton_ClickedSecondState(object sender, EventArgs e)
        {
            uxRate.RateGroupName = "";
            uxRate.RateGroupId = 0;
        }

        /// <summary>
        /// Disabled editors are overwritten with neutral values before sending, so a value left in
        /// a disabled field is not sent. For example, a Rate type has price, selling and activation
        /// disabled, so it goes out with Price 0 and both triggers Undefined, even though
        /// UpdateFieldStates had set them to Sell and Visit.
        /// </summary>
        public void saveButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Ensure disabled fields are not sent with invalid values
            if (!IsDurationTypeEnabled)
            {
                uxRate.DurationType = BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Day;
            }
            if (!IsDurationValueEnabled)
            {
                uxRate.DurationValue = 0;
            }
            if (!IsEligibleForExternalSaleEnabled)
            {
                uxRate.IsEligibleForExternalSale = false;
            }
            if (!IsSellingTypeEnabled)
            {
                uxRate.SellingType = BRIRAREN.Libs.Admission.EnumStartTriggerType.Undefined;
            }
            if (!IsActivationTypeEnabled)
            {
                uxRate.ActivationType = BRIRAREN.Libs.Admission.EnumStartTriggerType.Undefined;
            }
            if (!IsPriceEnabled)
            {
                uxRate.Price = 0;
            }
            SaveRate();
        }

        public async void SaveRate()
        {
            // The service is resolved from the application-wide provider on each save rather than
            // held in a field.
            BL.Grpc.Admission.Rates.ManageRateService _manageRateService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<BL.Grpc.Admission.Rates.ManageRateService>();
            // ConfigureAwait(true) resumes on the captured context, so the Saved handlers and the
            // navigation run there.
            var response = await _manageRateService.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, UxRate>(uxRate).ConfigureAwait(true);
            // Success means the first returned id is nonzero. A null response, null or empty Ids,
            // or a first id of 0 leaves the form open and raises nothing.
            if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
            {
                // Saved is raised before NavigateBack is called, so subscribers run first.
                Saved?.Invoke(this, EventArgs.Empty);
                GlobalNavigationManager.NavigateBack();
            }
        }

        /// <summary>
        /// Recomputes every enablement flag from RateType and IsEditMode, forces the values the
        /// rate type fixes, computes CanSave and then notifies each flag.
        /// </summary>
        private void UpdateFieldStates()
        {
            // Duration type is always Day
            IsDurationTypeEnabled = false;
            try
            {
                if (uxRate != null && uxRate.DurationType != BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Day)
                {
                    uxRate.DurationType = BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Day;
                }
            }
            catch { }

            // Undefined: only price, priority and dates are editable, and CanSave stays false
            // because ValidateCanSave rejects an Undefined type.
            if (uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Undefined)
            {
                // Until a specific rate type is chosen, keep most editors disabled
                IsDurationValueEnabled = false;
                IsSellingTypeEnabled = false;
                IsActivationTypeEnabled = false;
                IsEligibleForExternalSaleEnabled = false;
                IsPriceEnabled = true;
                IsPriorityEnabled = true;
                IsOpenDateEnabled = true;
                IsCloseDateEnabled = true;
                IsAssetSelectionEnabled = false;
            }
            else if (uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Asset)
            {
                IsDurationValueEnabled = true; // required for AssetRate
                IsSellingTypeEnabled = false; // not applicable for AssetRate
                IsActivationTypeEnabled = false; // not applicable for AssetRate
                IsEligibleForExternalSaleEnabled = false; // not selectable for AssetRate
                IsPriceEnabled = true;
                IsPriorityEnabled = true;
                IsOpenDateEnabled = true;
                IsCloseDateEnabled = true;
                IsAssetSelectionEnabled = !IsEditMode; // disabled in edit mode
            }
            else
            {
                // Rate is treated as a session rate and Subscription as a rechargeable prepaid
                // rate; any other non-Asset type keeps all these editors enabled.
                bool isSessionRate = uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Rate;
                bool isRechargablePrepaidRate = uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Subscription;
                // Non AssetRate rates
                IsDurationValueEnabled = true; // required for all
                IsSellingTypeEnabled = !isRechargablePrepaidRate; // not applicable for RechargablePrepaidRate
                IsActivationTypeEnabled = !isSessionRate; // not applicable for SessionRate
                IsEligibleForExternalSaleEnabled = !isSessionRate; // not selectable for Session
                IsPriceEnabled = !isSessionRate; // SessionRate requires no price
                IsPriorityEnabled = true; // required for all
                IsOpenDateEnabled = true;
                IsCloseDateEnabled = true;
                IsAssetSelectionEnabled = false;

                // Example: for Rate, activation becomes Visit and selling becomes Sell, with
                // selling, activation, price and external sale all disabled. For Subscription,
                // selling is forced to Sell, but activation stays editable and must not be
                // Undefined.
                if (isSessionRate)
                {
                    // SessionRate specifics
                    uxRate.ActivationType = BRIRAREN.Libs.Admission.EnumStartTriggerType.Visit;
                    // Keep SellingType disabled (not selectable)
                    uxRate.SellingType = BRIRAREN.Libs.Admission.EnumStartTriggerType.Sell;
                    IsSellingTypeEnabled = false;
                }
                else if (isRechargablePrepaidRate)
                {
                    uxRate.SellingType = BRIRAREN.Libs.Admission.EnumStartTriggerType.Sell;
                }

                // Ensure disabled values are reset for consistency
                if (!IsDurationTypeEnabled)
                {
                    uxRate.DurationType = BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Day;
                }
                if (!IsDurationValueEnabled)
                {
                    uxRate.DurationValue = 0;
                }
                if (!IsEligibleForExternalSaleEnabled)
                {
                    uxRate.IsEligibleForExternalSale = false;
                }
            }

            // Open and close dates are enabled in every branch above, so this requires OpenDate
            // strictly before CloseDate; equal dates fail.
            bool datesValid = ((!IsOpenDateEnabled && !IsCloseDateEnabled) || (uxRate.OpenDate < uxRate.CloseDate));

            bool enumsValid = true;
            // IsDurationTypeEnabled is false after the first step, so the duration check never
            // blocks saving, while a Subscription with ActivationType Undefined is blocked by the
            // activation check.
            if (IsDurationTypeEnabled && uxRate.DurationType == BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Undefined)
                enumsValid = false;
            if (IsSellingTypeEnabled && uxRate.SellingType == BRIRAREN.Libs.Admission.EnumStartTriggerType.Undefined)
                enumsValid = false;
            if (IsActivationTypeEnabled && uxRate.ActivationType == BRIRAREN.Libs.Admission.EnumStartTriggerType.Undefined)
                enumsValid = false;

            bool rateGroupValid = uxRate.RateGroupId != 0;

            CanSave = (uxRate.RateType != BRIRAREN.Libs.Admission.EnumRateType.Undefined)
                && !string.IsNullOrWhiteSpace(uxRate.Name)
                && (!IsPriceEnabled || uxRate.Price > 0)
                && datesValid
                && enumsValid
                && rateGroupValid;

            // Re-validate to force enable/disable of save button
            CanSave = ValidateCanSave();

            // Notifications go out only after every flag and CanSave are final, so the view
            // receives a complete set.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDurationTypeEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDurationValueEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSellingTypeEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsActivationTypeEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEligibleForExternalSaleEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsPriceEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsPriorityEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsOpenDateEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsCloseDateEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAssetSelectionEnabled)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
        }

        /// <summary>
        /// Checks the rules in order and returns false at the first failure, so a rate with no name
        /// fails before its group is looked at. Example: an Asset rate with AssignedAssetId 0 fails
        /// whatever its dates are.
        /// </summary>
        private bool ValidateCanSave()
        {
            if (uxRate == null)
                return false;

            if (uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Undefined)
                return false;

            if (string.IsNullOrWhiteSpace(uxRate.Name))
                return false;

            // A disabled price, as for a Rate type, is exempt, so a price of 0 passes.
            if (IsPriceEnabled && uxRate.Price <= 0)
                return false;

            // Rate type specific validations
            if (uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Asset)
            {
                if (uxRate.AssignedAssetId == 0)
                    return false;
            }

            // Subscription requires an activation trigger, the one field UpdateFieldStates leaves
            // editable for it among the triggers.
            if (uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Subscription)
            {
                if (uxRate.ActivationType == BRIRAREN.Libs.Admission.EnumStartTriggerType.Undefined)
                    return false;

            }

            if ((IsOpenDateEnabled || IsCloseDateEnabled) && !(uxRate.OpenDate < uxRate.CloseDate))
                return false;

            if (uxRate.RateType == BRIRAREN.Libs.Admission.EnumRateType.Asset)
            {
                // An Asset rate also needs both dates set to non-default values, a defined
                // duration type, and a positive duration value and priority; the Day forced by
                // UpdateFieldStates satisfies the duration type.
                if (uxRate.OpenDate == default || uxRate.CloseDate == default)
                    return false;
                if (uxRate.DurationType == BRIRAREN.Libs.Protos.Common.Protos.EnumTimeDurationType.Undefined)
                    return false;
                if (uxRate.DurationValue <= 0)
                    return false;
                if (uxRate.Priority <= 0)
                    return false;
            }

            // Rate group required
            if (uxRate.RateGroupId == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Starts with an empty handler, so the event has a target even before the view subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };
        /// <summary>
        /// Raised only after the service returns a nonzero first id.
        /// </summary>
        public event EventHandler Saved;
    }
}
