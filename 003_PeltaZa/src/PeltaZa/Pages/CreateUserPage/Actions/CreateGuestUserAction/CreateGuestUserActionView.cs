/*
 * Builds a WPF form page for creating a guest user, or for editing an existing user, on top of the
 * ListedPage base. The constructor adds one labelled row per field and calls Init. It then places
 * extra buttons in column 4 of the grid rows it recorded, and adds a Save button in a new last
 * row. Every input binds to a GuestUserModel set as the DataContext. InitNavigation reads the
 * navigation arguments to pick create or edit mode and seeds the model. The Save and Verify
 * buttons enable themselves through multi-value converters over model properties. The model's
 * Phone and OriginalPhone decide whether an SMS one-time code has to be requested and entered
 * before saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MELNOTIX.Libs.Common.Logging;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Notifications;
using PeltaZa.BL.DTO.Persons;
using PeltaZa.BL.DTO.Users;
using PeltaZa.BL.Grpc.Notifications;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.DiiaDocumentDialog;
using PeltaZa.Controls.ImageCaptureDialog;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.BRIRAREN.Libs.Notifications;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBox = Wpf.Ui.Controls.TextBox;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;
using Binding = System.Windows.Data.Binding;
using CheckBox = System.Windows.Controls.CheckBox;
using DatePicker = System.Windows.Controls.DatePicker;
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.CreateUserPage.Actions.CreateGuestUserAction
{
    internal class CreateGuestUserActionView : PeltaZa.Pages.ListedPages.ListedPage<CreateGuestUserActionView.GuestUserModel>, PeltaZa.Navigation.NavigationManagement.INavigationPage
    {
        // reference to an existing grid account row to populate on save
        private PeltaZa.BL.DTO.Accounts.UxAccount? _guestAccountRef = null;
        // edit mode fields
        private PeltaZa.BL.DTO.Accounts.UxAccount? _editAccount = null;
        /// <summary>
        /// True only when the "mode" navigation argument equals "edit", ignoring case;
        /// SaveGuestAsync then sends an update request instead of a create request.
        /// </summary>
        private bool _isEditMode = false;
        
        /// <summary>
        /// Its content is reset in edit mode, and its IsEnabled comes from
        /// FieldsWithOptionalOtpConverter.
        /// </summary>
        private Wpf.Ui.Controls.Button? _saveButton;
        /// <summary>
        /// Created only when the phone row exists; it is enabled only while RequireOtp is true and
        /// Phone is not blank.
        /// </summary>
        private Wpf.Ui.Controls.Button? _verifyButton;
        /// <summary>
        /// When set, it takes priority over _editAccount both for seeding the form and for choosing
        /// the user id to update.
        /// </summary>
        private UxUser? _editUser;
        /// <summary>
        /// The name and birthday inputs are kept so the Diia flow can lock them and ClearGuestForm
        /// can unlock them again.
        /// </summary>
        private TextBox? _firstNameTextBox;
        private TextBox? _lastNameTextBox;
        private DatePicker? _birthdayDatePicker;
        private Button? _useDiiaButton;
        /// <summary>
        /// Toggles the Diia button: false means the next click fetches a document; true means the
        /// next click clears the form.
        /// </summary>
        private bool _useDiiaIsClearState;
        /// <summary>
        /// Request id from an uploaded Diia document, sent with create or update requests; it is
        /// emptied by ClearGuestForm.
        /// </summary>
        private string? _diiaDocumentId;
        public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

        /// <summary>
        /// A single model instance is shared by every binding on the page, so the navigation and
        /// button handlers write to it directly.
        /// </summary>
        private GuestUserModel _model = new GuestUserModel();
        /// <summary>
        /// Row indices start at -1 and are set by the matching Create*Row method; an index that
        /// stays negative skips adding that row's extra button.
        /// </summary>
        private int _hasPhotoRowIndex = -1;
        private int _phoneRowIndex = -1;
        private int _firstNameRowIndex = -1;

        public CreateGuestUserActionView()
        {
            // Assigned before the rows are built, so the path-only bindings created below resolve
            // against this model.
            DataContext = _model;

            // Order matters: each row's index is its position in _listedRowElements, and these
            // indices are later passed to Grid.SetRow for the side buttons.
            CreateFirstNameRow();
            CreateLastNameRow();
            CreateBirthdayRow();
            CreateEmailRow();
            CreatePhoneRow();
            CreateOtpRow();
            CreateHasPhotoRow();

            // Runs after all rows are added and before the grid is changed below, so the extra
            // columns and buttons go onto the grid as Init leaves it.
            Init();

            // add extra column for camera button
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5) });
            // A 5-pixel spacer and an auto-width column are appended; the camera, Verify and Diia
            // buttons are all placed in column index 4.
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            var cameraButton = new Button
            {
                Content = MessagesRepository.Instance.Get("CreateGuestUser_OpenCamera") ?? "Open camera",
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
            };
            // A photo counts only when the capture dialog returns a non-empty byte array; a
            // cancelled capture or any exception leaves PhotoBytes and HasPhoto unchanged.
            cameraButton.Click += (_, _) =>
            {
                try
                {
                    var imageBytes = ImageCaptureController.ShowImageCaptureWindowDialog();
                    if (imageBytes != null && imageBytes.Length > 0)
                    {
                        _model.PhotoBytes = imageBytes;
                        _model.HasPhoto = true;
                    }
                }
                catch
                {
                    // swallow UI exceptions
                }
            };
            _grid.Children.Add(cameraButton);
            // The camera button sits in the read-only HasPhoto row, so the checkbox next to it
            // reflects the capture result.
            if (_hasPhotoRowIndex >= 0)
            {
                Grid.SetRow(cameraButton, _hasPhotoRowIndex);
                Grid.SetColumn(cameraButton, 4);
            }

            // Verify button placed in Phone row: enabled only when RequireOtp==true and a phone is present
            if (_phoneRowIndex >= 0)
            {
                _verifyButton = new Button
                {
                    Content = MessagesRepository.Instance.Get("CreateGuestUser_Verify") ?? "Verify",
                    Icon = new SymbolIcon(SymbolRegular.ChatBubblesQuestion24, 24, false),
                    Height = 35,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new System.Windows.Thickness(8, 0, 0, 0)
                };
                // The result of VerifyPhoneAsync is awaited inside an async void handler;
                // VerifyPhoneAsync catches its own service errors and shows them as messages.
                _verifyButton.Click += async (_, _) => await VerifyPhoneAsync();

                // MultiBinding converter: require Phone and RequireOtp
                var multiBinding = new MultiBinding
                {
                    Converter = new RequireOtpAndPhoneToBoolConverter()
                };
                // Binding order must match the converter's indices: RequireOtp is values[0] and
                // Phone is values[1].
                multiBinding.Bindings.Add(new Binding("RequireOtp"));
                multiBinding.Bindings.Add(new Binding("Phone"));
                _verifyButton.SetBinding(Button.IsEnabledProperty, multiBinding);

                _grid.Children.Add(_verifyButton);
                Grid.SetRow(_verifyButton, _phoneRowIndex);
                Grid.SetColumn(_verifyButton, 4);
            }

            // Use Diia button placed in FirstName row
            if (_firstNameRowIndex >= 0)
            {
                _useDiiaButton = new Button
                {
                    Content = MessagesRepository.Instance.Get("CreateGuestUser_UseDiiaButton"),
                    Icon = new SymbolIcon(SymbolRegular.BidButton24, 24, false),
                    Height = 35,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new System.Windows.Thickness(8, 0, 0, 0)
                };

                // The button is enabled only when the IsDiiaEnabled app setting is true; the
                // setting is read once, while the page is built.
                _useDiiaButton.IsEnabled = ConfigUtils.GetAppSetting<bool>("IsDiiaEnabled");
                _useDiiaButton.Click += (_, __) =>
                {
                    try
                    {
                        // In clear mode the click undoes a previous document import instead of
                        // opening the dialog again.
                        if (_useDiiaIsClearState)
                        {
                            ClearGuestForm();
                            return;
                        }

                        var doc = DiiaDocumentModelDialogController.ShowAndSendInit();

                        // Fields are filled only when the dialog returns a document marked as
                        // uploaded; a null or not-uploaded result leaves the form and button as
                        // they were.
                        if (doc != null && doc.IsUploaded)
                        {
                            _model.FirstName = doc.FirstName ?? string.Empty;
                            _model.LastName = doc.LastName ?? string.Empty;
                            try
                            {
                                _model.Birthday = doc.DateOfBirth;
                            }
                            catch
                            {
                                // ignore invalid date
                            }

                            // remember diia document id for save
                            try
                            {
                                // A missing request id is stored as an empty string, which is also
                                // what the save requests send when no document was used.
                                _diiaDocumentId = doc.DiiaRequestId ?? string.Empty;
                            }
                            catch
                            {
                                _diiaDocumentId = string.Empty;
                            }

                            // lock the fields filled from the document
                            try
                            {
                                // Locking the inputs keeps the names and birthday equal to the
                                // document data until Clear re-enables them.
                                if (_firstNameTextBox != null)
                                    _firstNameTextBox.IsEnabled = false;
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (_lastNameTextBox != null)
                                    _lastNameTextBox.IsEnabled = false;
                            }
                            catch
                            {
                            }
                            try
                            {
                                if (_birthdayDatePicker != null)
                                    _birthdayDatePicker.IsEnabled = false;
                            }
                            catch
                            {
                            }

                            // HasPhoto is set without PhotoBytes, so the requests send Document =
                            // null unless a camera capture also supplied bytes.
                            _model.HasPhoto = true;

                            // switch button to clear mode
                            _useDiiaIsClearState = true;
                            try
                            {
                                // The "Clear" label is a literal, while the restored label in
                                // ClearGuestForm comes from MessagesRepository.
                                _useDiiaButton.Content = "Clear";
                                _useDiiaButton.Icon = new SymbolIcon(SymbolRegular.ClearFormatting24, 24, false);
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                };
                
                _grid.Children.Add(_useDiiaButton);
                Grid.SetRow(_useDiiaButton, _firstNameRowIndex);
                Grid.SetColumn(_useDiiaButton, 4);
            }

            CreateSaveButton();
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
        }

        /// <summary>
        /// Besides adding the row, it keeps the text box for Diia locking and records the row index
        /// used for the Diia button.
        /// </summary>
        private void CreateFirstNameRow()
        {
            _firstNameTextBox = new TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            _firstNameTextBox.SetBinding(TextBox.TextProperty, nameof(GuestUserModel.FirstName));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_FirstName") ?? "First Name", _firstNameTextBox));
            _firstNameRowIndex = _listedRowElements.Count - 1;
        }

        private void CreateLastNameRow()
        {
            _lastNameTextBox = new TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            _lastNameTextBox.SetBinding(TextBox.TextProperty, nameof(GuestUserModel.LastName));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_LastName") ?? "Last Name", _lastNameTextBox));
        }

        /// <summary>
        /// SelectedDate and DisplayDate both bind to Birthday, so the calendar opens on the
        /// birthday's month as well as showing it as selected.
        /// </summary>
        private void CreateBirthdayRow()
        {
            _birthdayDatePicker = new DatePicker
            {
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                SelectedDateFormat = System.Windows.Controls.DatePickerFormat.Short,
                Width = 220,
            };
            _birthdayDatePicker.SetBinding(DatePicker.SelectedDateProperty, nameof(GuestUserModel.Birthday));
            _birthdayDatePicker.SetBinding(DatePicker.DisplayDateProperty, nameof(GuestUserModel.Birthday));

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_Birthday") ?? "Birthday", _birthdayDatePicker));
        }

        private void CreateEmailRow()
        {
            var emailTextBox = new TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            emailTextBox.SetBinding(TextBox.TextProperty, nameof(GuestUserModel.Email));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_Email") ?? "Email", emailTextBox));
        }

        /// <summary>
        /// Records the phone row index so the Verify button can be placed beside the phone input.
        /// </summary>
        private void CreatePhoneRow()
        {
            var phoneTextBox = new TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            phoneTextBox.SetBinding(TextBox.TextProperty, nameof(GuestUserModel.Phone));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_PhoneNumber") ?? "Phone Number", phoneTextBox));
            _phoneRowIndex = _listedRowElements.Count - 1;
        }

        private void CreateOtpRow()
        {
            var otpTextBox = new TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            otpTextBox.SetBinding(TextBox.TextProperty, nameof(GuestUserModel.Otp));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_Otp") ?? "OTP", otpTextBox));
        }

        /// <summary>
        /// The checkbox is disabled, so HasPhoto changes only through the camera or Diia handlers
        /// and ClearGuestForm; the two-way binding pushes nothing back while the box is disabled.
        /// </summary>
        private void CreateHasPhotoRow()
        {
            var hasPhotoCheckbox = new CheckBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top, IsEnabled = false };
            hasPhotoCheckbox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(GuestUserModel.HasPhoto)) { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateGuestUser_HasPhoto") ?? "HasPhoto", hasPhotoCheckbox));
            _hasPhotoRowIndex = _listedRowElements.Count - 1;
        }

        /// <summary>
        /// It appends one 50-pixel row definition and puts the button in that new last row at
        /// column 2, below every listed field.
        /// </summary>
        private void CreateSaveButton()
        {
            _saveButton = new Button
            {
                Content = MessagesRepository.Instance.Get("CreateGuestUser_Save") ?? "Save",
                Icon = new SymbolIcon(SymbolRegular.Save24, 24, false),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right
            };

            // Save enabled when core fields present; OTP required only when RequireOtp == true
            var multiBinding = new MultiBinding
            {
                Converter = new FieldsWithOptionalOtpConverter()
            };
            // The order of these six bindings matches the indices read by
            // FieldsWithOptionalOtpConverter: FirstName, LastName, Birthday, Phone, Otp,
            // RequireOtp.
            multiBinding.Bindings.Add(new Binding(nameof(GuestUserModel.FirstName)));
            multiBinding.Bindings.Add(new Binding(nameof(GuestUserModel.LastName)));
            multiBinding.Bindings.Add(new Binding(nameof(GuestUserModel.Birthday)));
            multiBinding.Bindings.Add(new Binding(nameof(GuestUserModel.Phone)));
            multiBinding.Bindings.Add(new Binding(nameof(GuestUserModel.Otp)));
            multiBinding.Bindings.Add(new Binding(nameof(GuestUserModel.RequireOtp)));
            _saveButton.SetBinding(Button.IsEnabledProperty, multiBinding);

            // SaveGuestAsync re-checks the same rules, because the click handler does not rely on
            // the button's enabled state alone.
            _saveButton.Click += async (_, _) => await SaveGuestAsync();
            _grid.Children.Add(_saveButton);

            var lastRow = new RowDefinition { Height = new GridLength(50) };
            _grid.RowDefinitions.Add(lastRow);
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        // Conditional requirement: If RequireOtp==true then Phone must be present to verify, otherwise not
        internal class RequireOtpAndPhoneToBoolConverter : IMultiValueConverter
        {
            /// <summary>
            /// Returns false when fewer than two values arrive or when values[0] is not a bool, for
            /// example an unset binding value. For example, RequireOtp true with Phone "  " gives
            /// false.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (values is null || values.Length < 2)
                    return false;

                bool requireOtp = false;
                try
                {
                    if (values[0] is bool)
                    {
                        requireOtp = (bool)values[0];
                    }
                }
                catch { requireOtp = false; }

                string? phone = values[1]?.ToString();

                return requireOtp && !string.IsNullOrWhiteSpace(phone);
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }

        /// <summary>
        /// Reads its settings from AnotherArgs, so the arguments must be assigned before it runs. A
        /// missing key gives a default pair with a null Value, so the casts yield null. With
        /// AnotherArgs null, the page runs in create mode.
        /// </summary>
        public void InitNavigation()
        {
            // Extract guest account reference passed via AnotherArgs
            _guestAccountRef = AnotherArgs?.FirstOrDefault(a => a.Key == "guestAccountRef").Value as PeltaZa.BL.DTO.Accounts.UxAccount;
            // Extract edit mode args
            _isEditMode = (AnotherArgs?.FirstOrDefault(a => a.Key == "mode").Value as string)?.Equals("edit", StringComparison.OrdinalIgnoreCase) ?? false;
            _editAccount = AnotherArgs?.FirstOrDefault(a => a.Key == "editAccount").Value as PeltaZa.BL.DTO.Accounts.UxAccount;
            _editUser = AnotherArgs?.FirstOrDefault(a => a.Key == "editUser").Value as UxUser;
            
            // In edit mode the form is seeded from the user object when present, and otherwise
            // from the account row.
            if (_isEditMode)
            {
                if (_editUser != null)
                {
                    _model.FirstName = _editUser.Person?.FirstName ?? string.Empty;
                    _model.LastName = _editUser.Person?.LastName ?? string.Empty;
                    _model.Email = _editUser.Person?.Email?.EmailAddress ?? string.Empty;
                    try { _model.Phone = _editUser.Person?.Phones?.FirstOrDefault()?.PhoneNumber ?? string.Empty; } catch { }
                    try { _model.Birthday = _editUser.Person?.DateOfBirth.ToDateTime(TimeOnly.MinValue); } catch { }
                }
                else if (_editAccount != null)
                {
                    // The display name is split on single spaces: "Ann Marie Smith" gives first
                    // "Ann" and last "Marie Smith". "Cher" gives an empty last name, and a null
                    // name gives both empty.
                    var parts = _editAccount.PersonName?.Split(' ');
                    var fn = parts?.FirstOrDefault() ?? string.Empty;
                    var ln = string.Join(' ', (_editAccount.PersonName ?? string.Empty).Split(' ').Skip(1));
                    _model.FirstName = fn;
                    _model.LastName = ln;
                    _model.Email = _editAccount.PersonEmail ?? string.Empty;
                    _model.Phone = _editAccount.PersonPhone ?? string.Empty;
                    try { _model.Birthday = _editAccount.DayOfBirth.ToDateTime(TimeOnly.MinValue); } catch { }
                }

                // initialize original phone and set save button text for edit mode
                _model.OriginalPhone = _model.Phone;
                try
                {
                    if (_saveButton != null)
                        _saveButton.Content = MessagesRepository.Instance.Get("CreateGuestUser_Save") ?? "Save";
                }
                catch { }
            }
            else
            {
                // With an empty original phone, any non-blank phone entered during creation turns
                // RequireOtp on.
                _model.OriginalPhone = string.Empty;
            }
        }

        /// <summary>
        /// Reverses the Diia import: it resets every field to its starting value, re-enables the
        /// locked inputs and returns the Diia button to fetch mode. Birthday goes back to today,
        /// matching the model's initial value.
        /// </summary>
        private void ClearGuestForm()
        {
            try
            {
                _model.FirstName = string.Empty;
                _model.LastName = string.Empty;
                _model.Email = string.Empty;
                _model.Phone = string.Empty;
                _model.Otp = string.Empty;
                _model.HasPhoto = false;
                _model.PhotoBytes = null;
                _model.Birthday = DateTime.Today;

                _diiaDocumentId = string.Empty;

                // відновлюємо доступ до textbox-ів полів
                try
                {
                    if (_firstNameTextBox != null)
                        _firstNameTextBox.IsEnabled = true;
                }
                catch { }
                try
                {
                    if (_lastNameTextBox != null)
                        _lastNameTextBox.IsEnabled = true;
                }
                catch { }
                try
                {
                    if (_birthdayDatePicker != null)
                        _birthdayDatePicker.IsEnabled = true;
                }
                catch { }

                // Once the state is reset, the next Diia click opens the document dialog again.
                _useDiiaIsClearState = false;
                try
                {
                    if (_useDiiaButton != null)
                    {
                        _useDiiaButton.Content = MessagesRepository.Instance.Get("CreateGuestUser_UseDiiaButton");
                        _useDiiaButton.Icon = new SymbolIcon(SymbolRegular.BidButton24, 24, false);
                    }
                }
                catch { }
            }
            catch
            {
                // mute errors while control is used by system
            }
        }

        /// <summary>
        /// Sends an SMS one-time code for registration to the current phone and stores the returned
        /// request id in the model for the next save.
        /// </summary>
        private async System.Threading.Tasks.Task VerifyPhoneAsync()
        {
            string recipient = _model.Phone?.Trim() ?? string.Empty;
            // One leading '+' is dropped before sending, so "+123456" is sent as "123456".
            if (recipient.First() == '+')
                recipient = recipient.Substring(1);
            if (string.IsNullOrWhiteSpace(recipient))
            {
                Handlers.Alerts.InfoMessages.InfoMessagesManager.AddError("CreateGuestUserAction_PhoneRequired.Title", "CreateGuestUserAction_PhoneRequired.Text");
                return;
            }

            try
            {
                var otpReq = new UxOtpRequest
                {
                    Recipient = recipient,
                    NotificationChanelType = EnumNotificationChanelType.Sms,
                    OtpActionType = EnumOtpActionType.Registration
                };

                var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SendOtpService>();
                // ConfigureAwait(true) resumes on the UI thread, where the model and the message
                // manager are updated.
                var resp = await svc.CallApiHubAsync<UxCommonManageResponse, UxOtpRequest>(otpReq).ConfigureAwait(true);

                // response contains created otp id in first Ids value
                int otpId = resp?.Ids?.FirstOrDefault() ?? 0;
                if (otpId > 0)
                {
                    _model.OtpRequestInfoId = otpId;
                }

                // The completed message is shown whenever the call returns without throwing,
                // whether or not an id came back.
                Handlers.Alerts.InfoMessages.InfoMessagesManager.AddCompleted("CreateGuestUserAction_OtpSent.Title", "CreateGuestUserAction_OtpSent.Text");
            }
            catch
            {
                Handlers.Alerts.InfoMessages.InfoMessagesManager.AddError("CreateGuestUserAction_OtpSendFailed.Title", "CreateGuestUserAction_OtpSendFailed.Text");
            }
        }
        
        private async System.Threading.Tasks.Task SaveGuestAsync()
        {
            // Repeats the Save button's enabling rules as guards; any exception from validation or
            // the service calls is swallowed, which leaves the page open.
            try
            {
                // basic validation
                if (_model.Birthday == null || string.IsNullOrWhiteSpace(_model.FirstName) || string.IsNullOrWhiteSpace(_model.LastName))
                    return;

                // Additional guest-specific requirement: phone must be provided
                if (string.IsNullOrWhiteSpace(_model.Phone))
                {
                    // The first-name, last-name and birthday checks return without a message; only
                    // a missing phone or OTP is reported.
                    InfoMessagesManager.AddError("CreateGuestUserAction_PhoneRequired.Title", "CreateGuestUserAction_PhoneRequired.Text");
                    return;
                }

                // If OTP is required (RequireOtp == true) then OTP must be provided
                if (_model.RequireOtp && string.IsNullOrWhiteSpace(_model.Otp))
                {
                    InfoMessagesManager.AddError("CreateGuestUserAction_OtpRequired.Title", "CreateGuestUserAction_OtpRequired.Text");
                    return;
                }

                // if editing existing user
                if (_isEditMode)
                {
                    // The update target comes from the user first, then the account row; a missing
                    // or non-positive id ends the save without a request.
                    var userId = _editUser?.UserId ?? _editAccount?.UserId ?? 0;
                    if (userId <= 0)
                        return;
                    // The update rebuilds the person from trimmed form values, with the single
                    // phone entered as the only phone in the list.
                    var updated = new UxUser
                    {
                        UserId = userId,
                        Person = new UxPerson
                        {
                            FirstName = _model.FirstName?.Trim(),
                            LastName = _model.LastName?.Trim(),
                            DateOfBirth = System.DateOnly.FromDateTime(_model.Birthday.Value),
                            Email = new UxEmail { EmailAddress = _model.Email?.Trim() ?? string.Empty },
                            Phones = new System.Collections.Generic.List<PeltaZa.BL.DTO.Persons.UxPhone> { new PeltaZa.BL.DTO.Persons.UxPhone { PhoneNumber = _model.Phone?.Trim() ?? string.Empty } }
                        }
                    };
                    // The OTP code and request id are sent only when the phone changed
                    // (RequireOtp); otherwise an empty code and id 0 are sent.
                    var updateReq = new UxUpdateUserRequest(updated)
                    {
                        Password = string.Empty,
                        OtpCode = _model.RequireOtp ? _model.Otp?.Trim() ?? string.Empty : string.Empty,
                        OtpRequestInfoId = _model.RequireOtp ? _model.OtpRequestInfoId : 0,
                        DiiaDocumentId = _diiaDocumentId ?? string.Empty,
                        Document = _model.PhotoBytes != null && _model.PhotoBytes.Length > 0 ? _model.PhotoBytes : null
                    };

                    // The service is resolved from the global service provider on each save.
                    var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Users.UpdateUserRequestService>();
                    var resp = await svc.CallApiHubAsync<UxCommonManageResponse, PeltaZa.BL.DTO.Users.UxUpdateUserRequest>(updateReq).ConfigureAwait(true);
                    // Any returned id counts as success and navigates back; an empty response
                    // leaves the form open for another try.
                    if ((resp?.Ids?.Count ?? 0) > 0)
                    {
                        GlobalNavigationManager.NavigateBack();
                    }
                    return;
                }

                // Otherwise create new user
                if (_guestAccountRef is not null)
                {
                    // The referenced grid row is filled from the form before the create call,
                    // joining the names with a space and trimming, so "Ann" plus "" becomes "Ann".
                    _guestAccountRef.PersonName = ($"{_model.FirstName} {_model.LastName}").Trim();
                    _guestAccountRef.PersonEmail = _model.Email ?? string.Empty;
                    _guestAccountRef.PersonPhone = _model.Phone ?? string.Empty;
                    try { _guestAccountRef.DayOfBirth = System.DateOnly.FromDateTime(_model.Birthday.Value); } catch { }
                }

                // Prepare create request
                const int GuestUserGroupId = 10003;
                // Unlike update, create always sends the OTP text and the stored OtpRequestInfoId,
                // whatever RequireOtp is.
                var createReq = new PeltaZa.BL.DTO.Users.UxCreateUserRequest
                {
                    FirstName = _model.FirstName?.Trim(),
                    LastName = _model.LastName?.Trim(),
                    DateOfBirth = System.DateOnly.FromDateTime(_model.Birthday.Value),
                    Email = _model.Email?.Trim() ?? string.Empty,
                    PhoneNumber = _model.Phone?.Trim() ?? string.Empty,
                    LanguageCode = "ua",
                    Username = string.Empty,
                    Password = string.Empty,
                    UserGroupId = GuestUserGroupId,
                    Document = _model.PhotoBytes != null && _model.PhotoBytes.Length > 0 ? _model.PhotoBytes : null,
                    OtpCode = _model.Otp?.Trim() ?? string.Empty,
                    OtpRequestInfoId = _model.OtpRequestInfoId,
                    DiiaDocumentId = _diiaDocumentId ?? string.Empty
                };

                // The first id in the create response is taken as the new account id; none or a
                // non-positive value means no navigation.
                var createSvc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<PeltaZa.BL.Grpc.Users.CreateUserRequestService>();
                var respCreate = await createSvc.CallApiHubAsync<UxCommonManageResponse, PeltaZa.BL.DTO.Users.UxCreateUserRequest>(createReq).ConfigureAwait(true);
                int newId = respCreate?.Ids?.FirstOrDefault() ?? 0;
                if (newId > 0)
                {
                    if (_guestAccountRef is not null)
                    {
                        // The new id is written back to the referenced account row only after a
                        // successful create.
                        _guestAccountRef.AccountId = newId;
                    }

                    // Leaves the page only on success, so a failed create keeps the entered data.
                    GlobalNavigationManager.NavigateBack();
                }
            }
            catch
            {
                // mute
            }
        }

        // Converter between MultiBinding values and bool for Save button (OTP checked only when required)
        internal class FieldsWithOptionalOtpConverter : IMultiValueConverter
        {
            /// <summary>
            /// Requires at least six values; a non-bool values[5] counts as "OTP not required". For
            /// example, all fields filled, RequireOtp true and Otp empty gives false.
            /// </summary>
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                if (values is null || values.Length < 6)
                    return false;

                var first = values[0]?.ToString();
                var last = values[1]?.ToString();
                var birthday = values[2];
                var phone = values[3]?.ToString();
                var otp = values[4]?.ToString();
                bool requireOtp = false;
                try
                {
                    if (values[5] is bool)
                    {
                        requireOtp = (bool)values[5];
                    }
                }
                catch { requireOtp = false; }

                return !string.IsNullOrWhiteSpace(first) &&
                       !string.IsNullOrWhiteSpace(last) &&
                       birthday != null &&
                       !string.IsNullOrWhiteSpace(phone) &&
                       (!requireOtp || !string.IsNullOrWhiteSpace(otp));
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }
        
        /// <summary>
        /// Returning to this page triggers no reload; the model keeps its current values.
        /// </summary>
        public void NavigatedBack() { }

        /// <summary>
        /// Always allows navigation away; entered data is not checked or kept.
        /// </summary>
        public bool NavigatingAway(string destinationRoute) => true;

        // Model used by the view
        internal class GuestUserModel : INotifyPropertyChanged
        {
            private string? _firstName;
            private string? _lastName;
            private string? _email;
            private string? _phone;
            private string? _originalPhone;
            private bool _requireOtp;
            private string? _otp;
            private int _otpRequestInfoId;
            /// <summary>
            /// Birthday starts as today's date, so the birthday check passes until the user clears
            /// the date picker.
            /// </summary>
            private DateTime? _birthday = DateTime.Today;
            private bool _hasPhoto;
            private byte[]? _photoBytes;

            /// <summary>
            /// Each setter raises PropertyChanged only when the value actually changes, which keeps
            /// the multi-bindings from running again for identical assignments.
            /// </summary>
            public string? FirstName { get => _firstName; set { if (_firstName != value) { _firstName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(FirstName))); } } }
            public string? LastName { get => _lastName; set { if (_lastName != value) { _lastName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(LastName))); } } }
            public string? Email { get => _email; set { if (_email != value) { _email = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Email))); } } }
            /// <summary>
            /// OnPhoneChanged runs before the Phone notification, so RequireOtp is already up to
            /// date when converters react to Phone; HasRequiredFields is also notified here.
            /// </summary>
            public string? Phone { get => _phone; set { if (_phone != value) { _phone = value; OnPhoneChanged(); PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Phone))); PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasRequiredFields))); } } }
            // original phone value used to determine RequireOtp when user changes phone
            public string? OriginalPhone { get => _originalPhone; set { if (_originalPhone != value) { _originalPhone = value; OnPhoneChanged(); PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OriginalPhone))); } } }

            // true when phone differs from OriginalPhone
            public bool RequireOtp { get => _requireOtp; private set { if (_requireOtp != value) { _requireOtp = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RequireOtp))); } } }

            /// <summary>
            /// Compares the trimmed phone with the trimmed original, ordinally: " 123 " against
            /// "123" needs no OTP, while "123" against "124" does. Null counts as empty.
            /// </summary>
            private void OnPhoneChanged()
            {
                var p = (_phone ?? string.Empty).Trim();
                var orig = (_originalPhone ?? string.Empty).Trim();
                RequireOtp = !string.Equals(p, orig, StringComparison.Ordinal);
            }

            /// <summary>
            /// Notifies HasRequiredFields as well, since that property depends on Otp.
            /// </summary>
            public string? Otp { get => _otp; set { if (_otp != value) { _otp = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Otp))); PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasRequiredFields))); } } }

            public int OtpRequestInfoId { get => _otpRequestInfoId; set { if (_otpRequestInfoId != value) { _otpRequestInfoId = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(OtpRequestInfoId))); } } }
            public DateTime? Birthday { get => _birthday; set { if (_birthday != value) { _birthday = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Birthday))); } } }

            // Validation: phone required; OTP required only when RequireOtp==true
            public bool HasRequiredFields => !string.IsNullOrWhiteSpace(Phone) && (!RequireOtp || !string.IsNullOrWhiteSpace(Otp));

            public bool HasPhoto { get => _hasPhoto; set { if (_hasPhoto != value) { _hasPhoto = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasPhoto))); } } }
            /// <summary>
            /// Arrays compare by reference here, so storing a new capture always raises the
            /// notification, even with identical bytes.
            /// </summary>
            public byte[]? PhotoBytes { get => _photoBytes; set { if (_photoBytes != value) { _photoBytes = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PhotoBytes))); } } }

            public event PropertyChangedEventHandler? PropertyChanged;
        }
    }
}
