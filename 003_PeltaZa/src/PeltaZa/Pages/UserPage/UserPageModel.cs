/*
 * View model for the signed-in user's profile page. On construction it loads the session user
 * through a request service, assigns it to `user` and begins change tracking. Setting `user`
 * subscribes to the user's events, saves the language setting and mirrors the first phone. It also
 * snapshots the phone number so that any later edit of the number makes `RequireOtp` true.
 * `HasChanges` combines tracked edits, a confirmed new password and, when needed, an entered OTP.
 * `UpdateUser` sends everything and, on a nonzero returned id, rebases tracking and clears the OTP
 * state.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.Common.UserSettings;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Persons;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Exceptions.Errors;
using PeltaZa.BL.Grpc.Users;
using MELNOTIX.Libs.Common.Utils;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace PeltaZa.Pages.UserPage;

internal class UserPageModel : INotifyPropertyChanged
{
    /// <summary>
    /// Its PropertyChanged is relayed as a HasChanges notification by the constructor, and tracking
    /// is restarted against the current user after each successful update.
    /// </summary>
    private ObjectsChangeTracker<UxUser> _objectsChangeTracker = new ObjectsChangeTracker<UxUser>();
    private UxUser _user;
    private UxPhone _firstPhone;
    private bool _requireOtp;
    private string _otp;
    /// <summary>
    /// Phone number as loaded or last saved. UpdateRequireOtpFlag compares it with the current
    /// number.
    /// </summary>
    private string _originalPhone = string.Empty;
    public bool HasChanges
    {
        // Example: the phone was edited, so RequireOtp is true, and the tracker reports changes,
        // but Otp is blank, so the result is false until a code is typed. A password counts only
        // when it is non-empty and equals its confirmation.
        get
        {
            if (!RequireOtp)
            {
                return (_objectsChangeTracker.HasChanges) || (IsPasswordChanging && IsPasswordAndConfirmationSame);
            }
            return ((_objectsChangeTracker.HasChanges) || (IsPasswordChanging && IsPasswordAndConfirmationSame)) && !string.IsNullOrWhiteSpace(Otp);
        }
        set
        {
        }
    }

    public UxUser user
    {
        get => _user;
        // Order matters: setting FirstPhone already recomputes the flag against the old snapshot,
        // so the snapshot is retaken afterwards and the flag recomputed. This way a freshly
        // assigned user starts with RequireOtp false. First() throws on a null Person or an empty
        // phone list, and the catch turns that into a null FirstPhone.
        set
        {
            if (_user != null)
            {
                try { _user.PropertyChanged -= _user_PropertyChanged; } catch { }
            }

            _user = value;
            try { if (_user != null) _user.PropertyChanged += _user_PropertyChanged; } catch { }

            TryPersistLanguage();

            // keep FirstPhone in sync with the current User for convenient editing
            try { FirstPhone = _user.Person.Phones.First(); } catch { FirstPhone = null; }

            // initialize original phone snapshot
            try { _originalPhone = FirstPhone?.PhoneNumber ?? string.Empty; } catch { _originalPhone = string.Empty; }
            UpdateRequireOtpFlag();

            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(user)));
        }
    }

    /// <summary>
    /// Only LanguageCode and Person changes are handled; other properties are left to the change
    /// tracker.
    /// </summary>
    private void _user_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UxUser.LanguageCode))
        {
            TryPersistLanguage();
        }
        else if (e.PropertyName == nameof(UxUser.Person))
        {
            // Person was replaced: re-sync the original phone snapshot and the OTP requirement.
            try { _originalPhone = FirstPhone?.PhoneNumber ?? _originalPhone; } catch { }
            UpdateRequireOtpFlag();
        }
    }

    /// <summary>
    /// Null or blank codes are skipped, and any exception from the settings write is swallowed, so
    /// callers in setters and handlers cannot fail here.
    /// </summary>
    private void TryPersistLanguage()
    {
        try
        {
            string? lang = _user?.LanguageCode;
            if (!string.IsNullOrWhiteSpace(lang))
            {
                UserSettingsManager.SetLanguage(lang);
            }
        }
        catch
        {
            // ignore mapping or file write issues
        }
    }
    public event PropertyChangedEventHandler? PropertyChanged;

    public UxPhone FirstPhone
    {
        get => _firstPhone;
        // The old phone is unsubscribed before the new one is hooked, so typing in PhoneNumber
        // re-evaluates RequireOtp live for only the current phone object.
        set
        {
            if (_firstPhone != null)
            {
                try { _firstPhone.PropertyChanged -= FirstPhone_PropertyChanged; } catch { }
            }

            _firstPhone = value;

            if (_firstPhone != null)
            {
                try { _firstPhone.PropertyChanged += FirstPhone_PropertyChanged; } catch { }
            }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FirstPhone)));
            // apply OTP rule when phone object replaced
            UpdateRequireOtpFlag();
        }
    }

    private void FirstPhone_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(UxPhone.PhoneNumber))
        {
            UpdateRequireOtpFlag();
        }
    }

    // Allow caller to set the original phone snapshot or update flag explicitly
    public void SetOriginalPhone(string phone)
    {
        _originalPhone = phone ?? string.Empty;
        UpdateRequireOtpFlag();
    }

    public bool RequireOtp
    {
        get => _requireOtp;
        // Notifies only when the value flips, and also raises HasChanges because that getter reads
        // this flag.
        private set
        {
            if (_requireOtp != value)
            {
                _requireOtp = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RequireOtp)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
            }
        }
    }

    public string Otp
    {
        get => _otp;
        set
        {
            _otp = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Otp)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
        }
    }

    /// <summary>
    /// Sent with the OTP code only while RequireOtp is true, and reset to 0 after a successful
    /// update.
    /// </summary>
    public int OtpRequestInfoId { get; set; }

    private void UpdateRequireOtpFlag()
    {
        try
        {
            string currentPhone = FirstPhone?.PhoneNumber ?? string.Empty;
            // Ordinal comparison after trimming; a null phone counts as empty. Example: snapshot
            // "5551234" and current " 5551234 " give false, while "5551234" against "555 1234"
            // gives true.
            RequireOtp = !string.Equals((_originalPhone ?? string.Empty).Trim(), (currentPhone ?? string.Empty).Trim(), StringComparison.Ordinal);
        }
        catch
        {
            RequireOtp = false;
        }
    }

    public string PasswordConfirmation 
    {
        get =>_passwordConfirmation; 
        set
        {
            _passwordConfirmation = value;
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
        }
    }

    private string _passwordConfirmation = string.Empty;

    public string Password
    {
        get => _password; 
        set
        {
            _password = value;
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
            PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
        }
    }

    private string _password = "";
    /// <summary>
    /// Two empty strings compare equal, but IsPasswordChanging is then false, so this alone never
    /// makes HasChanges true.
    /// </summary>
    public bool IsPasswordAndConfirmationSame
    {
        get
        {
            return _password == _passwordConfirmation;
        }
    }


    public bool IsPasswordChanging
    {
        get
        {
            return _password.Length > 0;
        }
    }

    /// <summary>
    /// Writes the backing field directly and, unlike the Password setter, also raises HasChanges.
    /// </summary>
    public void InvokeIsPasswordChanging(string passwordChanged)
    {
        _password = passwordChanged;
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
    }

    public void InvokeConfirmationPasswordChanging(string passwordChanged)
    {
        _passwordConfirmation = passwordChanged;
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordChanging)));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(IsPasswordAndConfirmationSame)));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
    }

    /// <summary>
    /// The subscription is made before the load starts. GetUser runs asynchronously, so the
    /// constructor returns before the user arrives.
    /// </summary>
    public UserPageModel()
    {
        _objectsChangeTracker.PropertyChanged += _objectsChangeTracker_PropertyChanged;
        GetUser();
    }

    private void _objectsChangeTracker_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
    }

    public async Task GetUser()
    {
        try
        {
            GetUserRequestService getUserService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetUserRequestService>();
            // The user id comes from the current session info, so this always loads the signed-in
            // user's record.
            UxUserRequest req = new UxUserRequest() { UserId = BL.Repository.UserSessionInfoRepository.Instance.CurrentSessionInfo.UserId };
            UxUserResponse callResult = await getUserService.CallApiHubAsync<UxUserResponse, UxUserRequest>(req).ConfigureAwait(true);
            user = callResult.User;

            // Tracking starts only after the user property has been assigned.
            _objectsChangeTracker.StartTrack(_user);
        }
        catch (Exception ex)
        {
            GlobalErrorsHandler.ResolveException(ex);
        }
    }

    public async void UpdateUser()
    {
        UpdateUserRequestService updateUserService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<UpdateUserRequestService>();
        var req = new UxUpdateUserRequest(_user);
        // An empty password sends an empty string; otherwise the value is passed through
        // StringUtils.NewGuid before sending.
        req.Password = string.IsNullOrEmpty(_password) ? string.Empty : StringUtils.NewGuid(_password, false);
        if (RequireOtp)
        {
            req.OtpCode = Otp ?? string.Empty;
            req.OtpRequestInfoId = OtpRequestInfoId;
        }

        UxCommonManageResponse resp = await updateUserService.CallApiHubAsync<UxCommonManageResponse, UxUpdateUserRequest>(req).ConfigureAwait(true);
        // Success means a nonzero first id. Example: Ids [42] succeeds, while a null response,
        // null Ids, an empty list or [0] leaves all state untouched.
        if ((resp?.Ids?.FirstOrDefault() ?? 0) != 0)
        {
            _objectsChangeTracker.StopTrack();
            _objectsChangeTracker.StartTrack(user);

            // Immediately apply any pending language change by persisting it.
            TryPersistLanguage();

            // Reset OTP state after successful update
            try { _originalPhone = FirstPhone?.PhoneNumber ?? string.Empty; } catch { _originalPhone = string.Empty; }
            // Because the snapshot was just refreshed from the saved phone, this recompute yields
            // false.
            UpdateRequireOtpFlag();
            Otp = string.Empty;
            OtpRequestInfoId = 0;
        }
    }
}
