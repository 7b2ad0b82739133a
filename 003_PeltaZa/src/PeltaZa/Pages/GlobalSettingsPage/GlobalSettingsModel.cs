/*
 * Backs the global settings page. On construction it copies the current values from
 * GlobalSettingsRepository into a UxGlobalSettings snapshot and into bindable fields. Each user
 * change to the default language, the unverified-account rental flag or the employee group is then
 * written to that snapshot and sent to the server at once. A save builds a fresh UxGlobalSettings
 * from the bindable properties and sends it to UpdateGlobalSettingsService; when the reply carries
 * a positive first id, it requests a new initialization for the current cash desk and reloads the
 * local repositories from it. The _suspendAutoSave flag keeps setters from saving while the model
 * rewrites several values itself.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.DTO.Settings;
using PeltaZa.BL.Grpc.Global;
using PeltaZa.BL.Grpc.Session;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;

namespace PeltaZa.Pages.GlobalSettingsPage
{
    internal class GlobalSettingsModel : INotifyPropertyChanged
    {
        private string _defaultLanguage;
        /// <summary>
        /// Set during LoadFromRepository and RemoveLanguage so no setter starts a save while values
        /// are being rewritten; RemoveLanguage then saves once itself.
        /// </summary>
        private bool _suspendAutoSave;

        /// <summary>
        /// Text of the language entry field; it is not part of the saved settings and is cleared by
        /// AddLanguageFromField.
        /// </summary>
        private string _languageName;
        private bool _allowRentForUnverifiedAccount;
        private int _employeeGroupId;

        public string LanguageName
        {
            get => _languageName;
            set
            {
                if (_languageName != value)
                {
                    _languageName = value;
                    OnPropertyChanged(nameof(LanguageName));
                }
            }
        }

        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
        public string DefaultLanguage
        {
            get => _defaultLanguage;
            set
            {
                if (_defaultLanguage != value)
                {
                    _defaultLanguage = value;
                    OnPropertyChanged(nameof(DefaultLanguage));

                    // The snapshot is updated even while saving is suspended, but SaveSettings
                    // reads the properties, not these snapshot values.
                    Settings.DefaultLanguage = _defaultLanguage;
                    if (!_suspendAutoSave)
                    {
                        SaveSettings();
                    }
                }
            }
        }

        public bool AllowRentForUnverifiedAccount
        {
            get => _allowRentForUnverifiedAccount;
            set
            {
                if (_allowRentForUnverifiedAccount != value)
                {
                    _allowRentForUnverifiedAccount = value;
                    OnPropertyChanged(nameof(AllowRentForUnverifiedAccount));

                    Settings.AllowRentForUnverifiedAccount = _allowRentForUnverifiedAccount;
                    if (!_suspendAutoSave)
                    {
                        SaveSettings();
                    }
                }
            }
        }

        public int EmployeeGroupId
        {
            get => _employeeGroupId;
            set
            {
                if (_employeeGroupId != value)
                {
                    _employeeGroupId = value;
                    OnPropertyChanged(nameof(EmployeeGroupId));

                    Settings.EmployeeGroupId = _employeeGroupId;
                    if (!_suspendAutoSave)
                    {
                        SaveSettings();
                    }
                }
            }
        }

        /// <summary>
        /// A null assignment becomes an empty collection, so Add and Remove never meet null.
        /// Replacing the instance notifies, but changing its items does not, which is why callers
        /// raise SupportedLanguages themselves after Add or Remove.
        /// </summary>
        public ObservableCollection<string> SupportedLanguages
        {
            get => _supportedLanguages;
            set
            {
                if (!ReferenceEquals(_supportedLanguages, value))
                {
                    _supportedLanguages = value ?? new ObservableCollection<string>();
                    OnPropertyChanged(nameof(SupportedLanguages));
                }
            }
        }

        private ObservableCollection<string> _supportedLanguages = [];

        /// <summary>
        /// On save, only BranchId and SettingsVersion are read back from this snapshot; every other
        /// value comes from the bindable properties.
        /// </summary>
        private UxGlobalSettings Settings { get; set; } = new UxGlobalSettings();

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public event EventHandler ModelLoaded = delegate { };

        public GlobalSettingsModel()
        {
            LoadFromRepository();
        }

        private void LoadFromRepository()
        {
            var repo = GlobalSettingsRepository.Instance;

            // A null language list from the repository becomes an empty list.
            Settings = new UxGlobalSettings
            {
                BranchId = repo.BranchId,
                SettingsVersion = repo.SettingsVersion,

                DefaultLanguage = repo.DefaultLanguage,
                SupportedLanguages = repo.SupportedLanguages?.ToList() ?? [],
                AllowRentForUnverifiedAccount = repo.AllowRentForUnverifiedAccount,
                EmployeeGroupId = repo.EmployeeGroupId
            };

            _suspendAutoSave = true;

            _defaultLanguage = Settings.DefaultLanguage;
            SupportedLanguages = new ObservableCollection<string>(Settings.SupportedLanguages);
            _allowRentForUnverifiedAccount = Settings.AllowRentForUnverifiedAccount;
            _employeeGroupId = Settings.EmployeeGroupId;

            // Raised by hand because the fields were assigned directly, bypassing the setters and
            // their save.
            OnPropertyChanged(nameof(DefaultLanguage));
            OnPropertyChanged(nameof(SupportedLanguages));
            OnPropertyChanged(nameof(AllowRentForUnverifiedAccount));
            OnPropertyChanged(nameof(EmployeeGroupId));

            _suspendAutoSave = false;

            // Fires once the fields and notifications are in place; from the constructor no
            // outside handler can be attached yet, so only the empty default handler runs.
            ModelLoaded?.Invoke(this, EventArgs.Empty);

        }
        /// <summary>
        /// Trims the entry text, appends it and clears the field. The returned task is the save, so
        /// a caller awaiting it waits for the server round trip.
        /// </summary>
        public Task AddLanguageFromField()
        {
            var lang = LanguageName?.Trim();
            SupportedLanguages.Add(lang);
            LanguageName = string.Empty;

            OnPropertyChanged(nameof(SupportedLanguages));
            return SaveSettings();
        }

        private void RemoveLanguage(string lang)
        {
            _suspendAutoSave = true;

            SupportedLanguages.Remove(lang);
            OnPropertyChanged(nameof(SupportedLanguages));

            // The default falls back to the first remaining entry, or to empty text when the list
            // is now empty. For example, removing "de" from ["de","en"] makes "en" the default,
            // even if "de" was not the default before.
            _defaultLanguage = SupportedLanguages.FirstOrDefault() ?? string.Empty;
            OnPropertyChanged(nameof(DefaultLanguage));

            _suspendAutoSave = false;
            // Not awaited, so the removal returns before the server replies.
            SaveSettings();
        }

        public void AddLanguageButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the page where a new language is entered; the view reloads a fresh model when
            // navigation comes back.
            GlobalNavigationManager.NavigateAction("/addsupportedlanguageview", []);
        }

        public void DeleteLanguageButton_Click(string lang)
        {
            RemoveLanguage(lang);
        }

        private async Task SaveSettings()
        {
            var settings = new UxGlobalSettings
            {
                BranchId = Settings.BranchId,
                SettingsVersion = Settings.SettingsVersion,
                DefaultLanguage = DefaultLanguage,
                SupportedLanguages = [.. SupportedLanguages],
                AllowRentForUnverifiedAccount = AllowRentForUnverifiedAccount,
                EmployeeGroupId = EmployeeGroupId
            };

            // ConfigureAwait(true) resumes on the captured context, so code after the await runs
            // back on the UI thread when called from it.
            var response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<UpdateGlobalSettingsService>().CallApiHubAsync<UxCommonManageResponse, UxGlobalSettings>(settings)
                                              .ConfigureAwait(true);
            // A null response, null or empty Ids, or a first id of zero or less skips the
            // reinitialization.
            if (response?.Ids?.FirstOrDefault() > 0)
            {
                // With no current cash desk, the request goes out with Id 0.
                var initResponse = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<InitializeUxRequestService>().CallApiHubAsync<UxInitializeUxResponse, UxCommonIdRequest>(new UxCommonIdRequest() { Id = UserSessionInfoRepository.Instance.CurrentCashDesk?.CashDeskId ?? 0 })
                                                                 .ConfigureAwait(true);
                InitUxRepositories.Init(initResponse);
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
