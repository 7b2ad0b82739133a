/*
 * Holds the sign-in form state and runs the sign-in sequence against the API hub services. Each
 * property setter ignores an unchanged value and otherwise raises PropertyChanged, which
 * SignInCardViewModel relays. SignIn does these steps in order: create a session, register this
 * machine as a cash desk, store the first returned cash desk and the session info, initialize the
 * UX repositories for that cash desk, apply the session language and load messages. Only after all
 * of them does it hide the card and call the success callback. Any exception ends the sequence
 * with the error message shown.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using MELNOTIX.Libs.Common.Logging;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Common;
using PeltaZa.BL.Common.LocalSettings;
using PeltaZa.BL.Common.UserSettings;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Exceptions.Errors;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Grpc.Messages;
using PeltaZa.BL.Grpc.Session;
using PeltaZa.BL.Repository;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Controls.SignInCard;

internal class SignInCardModel
{
    /// <summary>
    /// The logger is tagged with the declaring type found by reflection; here it is used only when
    /// cash desk registration returns nothing.
    /// </summary>
    private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);

    private bool _isVisible;
    private bool _isErrorMessageVisible;
    private string _userName = "";
    private string _password = "";

    /// <summary>
    /// These are fixed values sent with the session request, and nothing in this class changes
    /// them; after sign-in the UI language is taken from the session response instead.
    /// </summary>
    private string LanguageCode { get; set; } = "en";
    private string CountryCode { get; set; } = "US";

    public SignInCardModel()
    {
    }

    public string UserName
    {
        get => _userName;
        set
        {
            if (_userName == value) return;
            _userName = value;
            OnPropertyChanged(nameof(UserName));
        }
    }

    public string Password
    {
        get => _password;
        set
        {
            if (_password == value) return;

            _password = value;
            OnPropertyChanged(nameof(Password));
        }
    }

    public bool IsVisible
    {
        get => _isVisible;
        set
        {
            if (_isVisible == value) return;

            _isVisible = value;
            OnPropertyChanged(nameof(IsVisible));
        }
    }

    public bool IsErrorMessageVisible
    {
        get => _isErrorMessageVisible;
        set
        {
            if (_isErrorMessageVisible == value) return;

            _isErrorMessageVisible = value;
            OnPropertyChanged(nameof(IsErrorMessageVisible));
        }
    }

#pragma warning disable CA1030
    /// <summary>
    /// The event uses EventHandler&lt;PropertyChangedEventArgs&gt;, and the class does not
    /// implement INotifyPropertyChanged, so WPF bindings won't listen to it; the view model
    /// subscribes and re-raises selected names.
    /// </summary>
    public event EventHandler<PropertyChangedEventArgs>? PropertyChanged;
#pragma warning restore CA1030

    private void OnPropertyChanged(string name)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }

    public async Task SignIn(Action SuccessAction)
    {
        try
        {
            // The flag is reset at the start of every attempt, so a message left by an earlier
            // failure disappears when the user retries.
            IsErrorMessageVisible = false;
            // The request carries whatever StringUtils.NewGuid returns for the entered text, not
            // the entered text itself.
            var md5Password = StringUtils.NewGuid(Password, false);

            var uxSessionRequest = new UxSessionRequest
            {
                UserName = UserName,
                Password = md5Password,
                LanguageCode = LanguageCode,
                CountryCode = CountryCode
            };

            // ConfigureAwait(true) resumes on the captured context, so the later property changes
            // and SuccessAction run there; when started from the button click, that is the UI
            // thread.
            var response = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<CreateSessionRequestsService>()
                .CallApiHubAsync<UxSessionInfoResponse, UxSessionRequest>(uxSessionRequest)
                .ConfigureAwait(true);

            // A response with no session id ends the method silently: no error is shown and the
            // card stays visible.
            if (response?.SessionId is not null)
            {
                // The device key and the machine name identify this workstation when it registers
                // as a cash desk.
                var deviceKey = DeviceSettingsManager.DeviceKey;
                var deviceName = Environment.MachineName;

                var cashDesk = await ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<RegisterCashDeskService>()
                    .CallApiHubAsync<UxCashDesksResponse, UxRegisterCashDeskRequest>(
                        new UxRegisterCashDeskRequest()
                        {
                            DeviceKey = deviceKey,
                            Name = deviceName
                        })
                    .ConfigureAwait(true);

                // Only the first cash desk is used. A null response, a null list and an empty list
                // all lead to the error branch.
                var firstCashDesk = cashDesk?.CashDesks?.FirstOrDefault();

                if (firstCashDesk is not null)
                {
                    // The current cash desk is stored before the permissions are adjusted, because
                    // that adjustment reads it, and before the session info is initialized.
                    UserSessionInfoRepository.Instance.CurrentCashDesk = firstCashDesk;
                    UserPermissionsManager.AdjustCashDeskPermissionsByCurrentCashDesk();
                }
                else
                {
                    _logger.Error(
                        "SignInCardModel.SignIn: Cash desk registration failed: No cash desk returned from server. Please investigate.");
                    IsErrorMessageVisible = true;
                    return;
                }

                // Session info is stored only once a cash desk exists, so a failed registration
                // leaves no session recorded.
                UserSessionInfoRepository.Instance.Initialize(new UxSessionInfo(response));

                // firstCashDesk is non-null here because the else branch returns.
                var result = await ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<InitializeUxRequestService>()
                    .CallApiHubAsync<UxInitializeUxResponse, UxCommonIdRequest>(
                        new UxCommonIdRequest()
                        {
                            Id = firstCashDesk!.CashDeskId
                        })
                    .ConfigureAwait(true);

                InitUxRepositories.Init(result);
                UserSettingsManager.SetLanguage(response.LanguageCode);

                await GetUxMessagesService.CallApiHubAsync().ConfigureAwait(true);

                // The card is hidden before the callback runs, so the callback sees the overlay
                // already gone.
                IsVisible = false;
                SuccessAction();
            }
        }
        catch (Exception e)
        {
            // Any failure in any step lands here. State stored by earlier steps, such as the
            // current cash desk or the session info, stays as it was set.
            IsErrorMessageVisible = true;
            GlobalErrorsHandler.ResolveException(e);
        }
    }
}
