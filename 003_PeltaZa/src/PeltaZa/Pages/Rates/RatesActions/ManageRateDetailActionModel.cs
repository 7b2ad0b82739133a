/*
 * Holds the editing state for one rate detail and keeps the derived flags that bindings read in
 * step with it. The amount lives in AmountInVisit, in seconds for time visits. For time visits it
 * is mirrored in a TimeSpan for values up to 23 hours, or edited as whole hours in hours mode.
 * Changes on the detail arrive through UxRateDetail_PropertyChanged, which resets dependent values
 * and raises the derived notifications. Button handlers pick or clear the venue or rental kit,
 * switch hours mode, and save through ManageRateDetailService, raising Saved and navigating back
 * when the response carries a nonzero id.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.Controls;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.Rates.RatesActions;

internal class ManageRateDetailActionModel : INotifyPropertyChanged
{
    // ── Constants ──
    /// <summary>Maximum hours allowed in hours-mode.</summary>
    public const int MaxAmountHours = 1_000;
    /// <summary>TimePicker limit = 23:00:00 → 82,800 seconds.</summary>
    private const int MaxTimePickerSeconds = 82_800;

    /// <summary>
    /// Starts as a fresh detail so the getters never see null; the constructor subscribes to this
    /// first instance.
    /// </summary>
    private UxRateDetail _uxRateDetail = new();
    /// <summary>
    /// Mirror of AmountInVisit for the time picker; it is only meaningful for time visits and is
    /// Zero otherwise.
    /// </summary>
    private TimeSpan     _amountTimeSpan = TimeSpan.Zero;
    /// <summary>
    /// True when a time amount is edited as whole hours instead of through the picker.
    /// </summary>
    private bool _isAmountHoursMode;

    public UxRateDetail uxRateDetail
    {
        get => _uxRateDetail;
        set
        {
            // Reassigning the same instance returns early, so its handler is not attached a second
            // time.
            if (_uxRateDetail == value)
                return;

            // Detaching from the old detail stops its later changes from reaching this model.
            if (_uxRateDetail != null)
            {
                try { _uxRateDetail.PropertyChanged -= UxRateDetail_PropertyChanged; } catch { }
            }

            // A null assignment is replaced by an empty detail, so the members can dereference
            // uxRateDetail without checks.
            _uxRateDetail = value ?? new UxRateDetail();

            try { _uxRateDetail.PropertyChanged += UxRateDetail_PropertyChanged; } catch { }


            // For example, a Time detail with 5400 seconds yields a span of 1:30:00, while an
            // Enter detail yields Zero.
            if (_uxRateDetail.VisitType == EnumVisitType.Time)
                _amountTimeSpan = TimeSpan.FromSeconds(_uxRateDetail.AmountInVisit);
            else
                _amountTimeSpan = TimeSpan.Zero;

            // Wenn AmountInVisit > 82.800 s (> Stunde 23) → initialisiere Stunden-Modus
            _isAmountHoursMode = _uxRateDetail.VisitType == EnumVisitType.Time
                                 && _uxRateDetail.AmountInVisit > MaxTimePickerSeconds;
            // Keeps the hours switch in step with the mode computed above. Until the switch is
            // assigned, the null-conditional skips this.
            if (_isAmountHoursMode)
                amountHoursSwitchButton?.SetSecondState();
            else
                amountHoursSwitchButton?.SetFirstState();

            // Every value derived from the detail is announced, because the whole source object
            // changed at once.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(uxRateDetail)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AssignmentDisplayName)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountHoursMode)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsTimeVisitType)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountTime)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountInt)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountTimeSpan)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountHours)));
        }
    }

    /// <summary>
    /// Shows the rental kit name for rentals and the venue name otherwise, following the same
    /// IsRent split as CanSave.
    /// </summary>
    public string AssignmentDisplayName =>
        uxRateDetail.IsRent ? uxRateDetail.RentalKitName : uxRateDetail.VenueName;

    public SwitchButton venueSwitchButton { get; set; }
    public SwitchButton amountHoursSwitchButton { get; set; }

    /// <summary>
    /// IsAmountTime and IsAmountInt split the amount input by visit type. Time visits in hours mode
    /// make IsAmountTime false, so only the hours input applies.
    /// </summary>
    public bool IsTimeVisitType => uxRateDetail.VisitType == EnumVisitType.Time;
    public bool IsAmountTime => IsTimeVisitType && !IsAmountHoursMode;
    public bool IsAmountInt  => uxRateDetail.VisitType == EnumVisitType.Enter;

    public bool IsAmountHoursMode
    {
        get => _isAmountHoursMode;
        set
        {
            if (_isAmountHoursMode == value) return;
            _isAmountHoursMode = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountHoursMode)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountTime)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountHours)));
        }
    }

    public int AmountHours
    {
        // Integer division truncates partial hours, so 5400 seconds reads as 1.
        get => uxRateDetail.AmountInVisit / 3600;
        set
        {
            // Input is limited to 0 through 1000 hours before conversion. For example, 1500
            // becomes 1000, which is stored as 3,600,000 seconds. A negative value becomes 0.
            int clamped = Math.Clamp(value, 0, MaxAmountHours) * 3600;
            if (uxRateDetail.AmountInVisit != clamped)
            {
                uxRateDetail.AmountInVisit = clamped;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountHours)));
            }
        }
    }

    public TimeSpan AmountTimeSpan
    {
        get => _amountTimeSpan;
        set
        {
            if (_amountTimeSpan != value)
            {
                _amountTimeSpan = value;
                // Fractional seconds are dropped by the cast. If the detail reports this change,
                // the handler assigns the same span back, and the inequality check above ends that
                // round trip.
                uxRateDetail.AmountInVisit = (int)_amountTimeSpan.TotalSeconds;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountTimeSpan)));
            }
        }
    }

    /// <summary>
    /// Saving needs a positive amount and an id for the active assignment kind. A rental with
    /// RentalKitId 0 cannot be saved even when VenueId is set.
    /// </summary>
    public bool CanSave =>
        uxRateDetail.AmountInVisit > 0
        && ((uxRateDetail.IsRent && uxRateDetail.RentalKitId > 0)
            || (!uxRateDetail.IsRent && uxRateDetail.VenueId > 0));

    // ── INotifyPropertyChanged ──
    public event PropertyChangedEventHandler PropertyChanged = delegate { };
    /// <summary>
    /// Raised only after a save whose response carries a nonzero first id.
    /// </summary>
    public event EventHandler Saved;

    public bool IsVenueIdEnabled
    {
        get => _isVenueIdEnabled;
        set
        {
            if (_isVenueIdEnabled != value)
            {
                _isVenueIdEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVenueIdEnabled)));
            }
        }
    }
    public bool IsAssignmentEnabled
    {
        get => _isAssignmentEnabled;
        set
        {
            if (_isAssignmentEnabled != value)
            {
                _isAssignmentEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAssignmentEnabled)));
            }
        }
    }
    public bool IsVisitTypeEnabled
    {
        get => _isVisitTypeEnabled;
        set
        {
            if (_isVisitTypeEnabled != value)
            {
                _isVisitTypeEnabled = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVisitTypeEnabled)));
            }
        }
    }

    /// <summary>
    /// All three edit toggles start enabled.
    /// </summary>
    private bool _isVenueIdEnabled = true;
    private bool _isAssignmentEnabled = true;
    private bool _isVisitTypeEnabled = true;

    /// <summary>
    /// Later swaps go through the uxRateDetail setter, which moves this subscription to the new
    /// instance.
    /// </summary>
    public ManageRateDetailActionModel()
    {
        uxRateDetail.PropertyChanged += UxRateDetail_PropertyChanged;
    }

    private void UxRateDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Changing the visit type discards the amount, since seconds and an entry count do not
        // convert into each other. It also leaves hours mode, which only applies to time visits.
        if (e.PropertyName == nameof(UxRateDetail.VisitType))
        {
            uxRateDetail.AmountInVisit = 0;
            if (IsAmountHoursMode)
            {
                IsAmountHoursMode = false;
                amountHoursSwitchButton?.SetFirstState();
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsTimeVisitType)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountTime)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsAmountInt)));
        }

        // Only while the time picker is active is the span refreshed from the stored seconds. In
        // hours mode it keeps its last value.
        if (IsAmountTime && e.PropertyName == nameof(UxRateDetail.AmountInVisit))
        {
            AmountTimeSpan = TimeSpan.FromSeconds(uxRateDetail.AmountInVisit);
        }

        // AmountHours-Binding immer aktualisieren (Hours-Modus rechnet auf Basis von AmountInVisit)
        if (e.PropertyName == nameof(UxRateDetail.AmountInVisit))
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AmountHours)));

        if (e.PropertyName == nameof(UxRateDetail.AmountInVisit)
            || e.PropertyName == nameof(UxRateDetail.VenueId)
            || e.PropertyName == nameof(UxRateDetail.RentalKitId)
            || e.PropertyName == nameof(UxRateDetail.IsRent))
        {
            // Toggling IsRent clears both the venue and the rental kit along with their names, so
            // no id from the other kind survives into a save. The venue switch returns to its
            // first state.
            if (e.PropertyName == nameof(UxRateDetail.IsRent))
            {
                //switch according to new is rent
                uxRateDetail.VenueId = 0;
                uxRateDetail.VenueName = string.Empty;
                uxRateDetail.RentalKitId = 0;
                uxRateDetail.RentalKitName = string.Empty;
                venueSwitchButton?.SetFirstState();
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
        }

        if (e.PropertyName == nameof(UxRateDetail.IsRent)
            || e.PropertyName == nameof(UxRateDetail.VenueName)
            || e.PropertyName == nameof(UxRateDetail.RentalKitName))
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AssignmentDisplayName)));
        }
    }

    /// <summary>
    /// Opens the search dialog for rental kits or venues according to IsRent. When no item comes
    /// back, the venue switch is reset and the current assignment is left as it was.
    /// </summary>
    public void SearchAssignmentButton_Clicked(object sender, EventArgs e)
    {

        //if IsRent => rental kit
        if (uxRateDetail.IsRent)
        {
            var rentalKitItem = LiteSearchModalController
            .ShowLightSearchWindowDialog<UxLiteSearchItem>(EnumSearchType.RentalKits, EnumField.RentalKitName, null, false);
            if (rentalKitItem == null)
            {
                venueSwitchButton.SetFirstState();
                return;
            }
            uxRateDetail.RentalKitName = rentalKitItem.Result;
            uxRateDetail.RentalKitId = rentalKitItem.Id;
        }
        else
        {
            var venueItem = LiteSearchModalController
            .ShowLightSearchWindowDialog<UxLiteSearchItem>(EnumSearchType.Venues, EnumField.VenueName, null, false);
            if (venueItem == null)
            {
                venueSwitchButton.SetFirstState();
                return;
            }

            uxRateDetail.VenueName = venueItem.Result;
            uxRateDetail.VenueId = venueItem.Id;

        }

        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AssignmentDisplayName)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
    }

    /// <summary>
    /// Clears only the assignment of the active kind, which makes CanSave false until a new one is
    /// picked.
    /// </summary>
    public void IconicButton_ClickedSecondState(object sender, EventArgs e)
    {
        if (uxRateDetail.IsRent)
        {
            uxRateDetail.RentalKitName = string.Empty;
            uxRateDetail.RentalKitId = 0;
        }
        else
        {
            uxRateDetail.VenueName = "";
            uxRateDetail.VenueId = 0;
        }
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AssignmentDisplayName)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(CanSave)));
    }

    /// <summary>
    /// The first state of the hours switch means picker mode, so clicking it enters hours mode.
    /// Clicking the second state leaves it.
    /// </summary>
    public void AmountHoursSwitchButton_ClickedFirstState(object sender, EventArgs e)
    {
        IsAmountHoursMode = true;
    }

    public void AmountHoursSwitchButton_ClickedSecondState(object sender, EventArgs e)
    {
        IsAmountHoursMode = false;
    }

    public void saveButton_Click(object sender, RoutedEventArgs e)
    {
        SaveRateDetail();
    }

    /// <summary>
    /// ConfigureAwait(true) resumes on the calling context, so Saved handlers and navigation run
    /// there. A null response, a missing id list or a zero first id counts as failure, and the page
    /// then stays open.
    /// </summary>
    public async void SaveRateDetail()
    {
        var response = await ServiceProviderSingleton.Instance.ServiceProvider.
             GetRequiredService<ManageRateDetailService>().CallApiHubAsync<UxCommonManageResponse, UxRateDetail>(uxRateDetail).ConfigureAwait(true);

        if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
        {
            Saved?.Invoke(this, EventArgs.Empty);
            GlobalNavigationManager.NavigateBack(null);
        }
    }
    public UxRate SelectedRate { get; set; }


    //set rateId method
    public void SetSelectedRateId(int rateId)
    {
        // The other detail fields are left untouched, so a rate id can be attached to a detail
        // that is already being edited.
        uxRateDetail.RateId = rateId;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(uxRateDetail)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(AssignmentDisplayName)));
    }
}
