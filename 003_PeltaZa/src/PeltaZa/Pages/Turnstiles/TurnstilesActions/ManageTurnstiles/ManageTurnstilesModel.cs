/*
 * Drives a form for adding or editing a turnstile and sends the result to the server through
 * services taken from the shared service provider. The view sets navigation arguments and then
 * calls either LoadAddMode or LoadEditMode, and each of these raises ModelLoaded when its values
 * are in place. Every editable property raises PropertyChanged only on a real change, and Name,
 * DeviceKey and VenueId also raise the validity properties that depend on them. SaveClicked checks
 * IsFormValid and then starts an add or an edit request. On a reply with a non-zero id it raises
 * ModelLoaded again and navigates back.
 */
using MELNOTIX.Libs.Common;
using PeltaZa.BL.DTO.Admission.Turnstiles;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Admission.Turnstiles;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using NavigationManagement = PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.ComponentModel;

namespace PeltaZa.Pages.Turnstiles.TurnstilesActions.ManageTurnstiles
{
    class ManageTurnstilesModel : INotifyPropertyChanged
    {
        private string _name = string.Empty;
        private string _deviceKey = string.Empty;
        private int _venueId;
        private string _venueName = string.Empty;
        private bool _isTwoWayAccess;
        private bool _isReversed;
        private bool _isAllowed;

        /// <summary>
        /// The empty starting handler means invoking the event needs no subscriber.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (_, _) => { };
        /// <summary>
        /// Navigation arguments; LoadEditMode reads the turnstile id from the "id" key.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; } = [];
        public bool IsAddMode { get; set; }
        public event EventHandler? ModelLoaded;

        public string Name
        {
            get => _name;
            set
            {
                if (_name != value)
                {
                    _name = value;
                    // The validity properties are computed, so their changes are raised here to
                    // make bindings re-read them.
                    OnPropertyChanged(nameof(Name));
                    OnPropertyChanged(nameof(IsNameValid));
                    OnPropertyChanged(nameof(IsFormValid));
                }
            }
        }

        public string DeviceKey
        {
            get => _deviceKey;
            set
            {
                if (_deviceKey != value)
                {
                    _deviceKey = value;
                    OnPropertyChanged(nameof(DeviceKey));
                    OnPropertyChanged(nameof(IsDeviceKeyValid));
                    OnPropertyChanged(nameof(IsFormValid));
                }
            }
        }

        public int VenueId
        {
            get => _venueId;
            set
            {
                if (_venueId != value)
                {
                    _venueId = value;
                    OnPropertyChanged(nameof(VenueId));
                    OnPropertyChanged(nameof(IsVenueValid));
                    OnPropertyChanged(nameof(IsFormValid));
                }
            }
        }

        public string VenueName
        {
            get => _venueName;
            set
            {
                if (_venueName != value)
                {
                    _venueName = value;
                    OnPropertyChanged(nameof(VenueName));
                }
            }
        }

        public bool IsTwoWayAccess
        {
            get => _isTwoWayAccess;
            set
            {
                if (_isTwoWayAccess != value)
                {
                    _isTwoWayAccess = value;
                    OnPropertyChanged(nameof(IsTwoWayAccess));
                }
            }
        }

        public bool IsReversed
        {
            get => _isReversed;
            set
            {
                if (_isReversed != value)
                {
                    _isReversed = value;
                    OnPropertyChanged(nameof(IsReversed));
                }
            }
        }

        public bool IsAllowed
        {
            get => _isAllowed;
            set
            {
                if (_isAllowed != value)
                {
                    _isAllowed = value;
                    OnPropertyChanged(nameof(IsAllowed));
                }
            }
        }

        public bool IsNameValid => !string.IsNullOrWhiteSpace(Name);
        public bool IsDeviceKeyValid => !string.IsNullOrWhiteSpace(DeviceKey);
        /// <summary>
        /// A VenueId of 0 means no venue is chosen, which is also the value VenueClear_Clicked in
        /// the view sets.
        /// </summary>
        public bool IsVenueValid => VenueId != 0;
        /// <summary>
        /// Add mode does not require a venue. For example, Name "Gate", DeviceKey "K" and VenueId 0
        /// is valid in add mode but invalid in edit mode.
        /// </summary>
        public bool IsFormValid => IsAddMode
            ? IsNameValid && IsDeviceKeyValid
            : IsNameValid && IsDeviceKeyValid && IsVenueValid;

        /// <summary>
        /// Set only by GetTurnstile and sent back by SaveTurnstileEdit, so it stays 0 in add mode.
        /// </summary>
        private int _id;

        /// <summary>
        /// The save methods are async void, so this handler returns before the server replies, and
        /// any exception from a call surfaces on the UI context rather than here.
        /// </summary>
        public void SaveClicked(object sender, EventArgs e)
        {
            if (!IsFormValid)
            {
                return;
            }
            if (IsAddMode)
            {
                SaveTurnstileAdd();
            }
            else
            {
                SaveTurnstileEdit();
            }
        }

        /// <summary>
        /// The add request carries only the name and device key; the venue and the three flags are
        /// not sent.
        /// </summary>
        private async void SaveTurnstileAdd()
        {
            UxTurnstileResponse? resp = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<RegisterTurnstileService>()
                .CallApiHubAsync<UxTurnstileResponse, UxRegisterTurnstileRequest>(new UxRegisterTurnstileRequest
                {
                    Name = _name,
                    DeviceKey = _deviceKey
                })
                .ConfigureAwait(true);

            // Success means the first returned turnstile has a non-zero id; a null reply, an empty
            // list or a 0 id leaves the page open with no message from this method.
            int? commandId = resp?.Turnstiles?.FirstOrDefault()?.TurnstileId;
            if (commandId != null && commandId != 0)
            {
                // ConfigureAwait(true) resumed on the captured context, so the event and
                // navigation run there.
                ModelLoaded?.Invoke(this, EventArgs.Empty);
                NavigationManagement.GlobalNavigationManager.NavigateBack();
            }
        }

        private async void SaveTurnstileEdit()
        {
            UxCommonManageResponse? calRes = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<ManageTurnstileService>()
                .CallApiHubAsync<UxCommonManageResponse, UxTurnstile>(new UxTurnstile
                {
                    TurnstileId = _id,
                    Name = _name,
                    DeviceKey = _deviceKey,
                    VenueId = _venueId,
                    VenueName = _venueName,
                    IsTwoWayAccess = _isTwoWayAccess,
                    IsReversed = _isReversed,
                    IsAllowed = _isAllowed
                })
                .ConfigureAwait(true);

            // The edit reply reports its result through its Ids list; only the first entry is
            // checked, with the same non-zero rule as for adding.
            int? commandId = calRes?.Ids?.FirstOrDefault();
            if (commandId != null && commandId != 0)
            {
                ModelLoaded?.Invoke(this, EventArgs.Empty);
                NavigationManagement.GlobalNavigationManager.NavigateBack();
            }
        }

        /// <summary>
        /// This runs synchronously, so ModelLoaded fires right after the defaults are set; new
        /// turnstiles start with IsAllowed true.
        /// </summary>
        public void LoadAddMode()
        {
            IsAddMode = true;
            Name = string.Empty;
            DeviceKey = string.Empty;
            VenueId = 0;
            VenueName = string.Empty;
            IsTwoWayAccess = false;
            IsReversed = false;
            IsAllowed = true;
            ModelLoaded?.Invoke(this, EventArgs.Empty);
        }

        public async void LoadEditMode()
        {
            // The value must be a boxed int; a missing key or any other type skips loading, and
            // ModelLoaded is then never raised.
            object? arg = AnotherArgs.FirstOrDefault(x => x.Key == "id").Value;
            if (arg is int id)
            {
                // ModelLoaded waits for the fetch so that listeners see the loaded values and not
                // the empty defaults.
                await GetTurnstile(id);
                ModelLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        private async Task GetTurnstile(int id)
        {
            UxTurnstileResponse? calRes = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<GetTurnstileService>()
                .CallApiHubAsync<UxTurnstileResponse, UxCommonIdRequest>(new UxCommonIdRequest { Id = id })
                .ConfigureAwait(true);

            // If the reply has no turnstile, all fields keep their current values.
            UxTurnstile? calibration = calRes?.Turnstiles?.FirstOrDefault();
            if (calibration != null)
            {
                // The id goes straight to the field because no binding shows it; the other values
                // go through the setters so the bound controls update.
                _id = calibration.TurnstileId;
                Name = calibration.Name;
                DeviceKey = calibration.DeviceKey;
                VenueId = calibration.VenueId;
                VenueName = calibration.VenueName;

                IsTwoWayAccess = calibration.IsTwoWayAccess;
                IsReversed = calibration.IsReversed;
                IsAllowed = calibration.IsAllowed;
            }
        }

        private void OnPropertyChanged(string propName)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
    }
}
