/*
 * Builds a user-profile editing page entirely in code, with every control bound to paths on one
 * UserPageModel that is set as the DataContext. Each Create…Row method makes an input control,
 * binds it and appends a labelled ListedRowElement to _listedRowElements. Some builders also place
 * markers or buttons straight into _grid at a row index that matches their entry's position in
 * that list. After the rows, the constructor calls the base Init, adds two columns and then the
 * logout and save buttons. Two multi-value converters enable Verify and Save from RequireOtp, the
 * phone number, HasChanges and Otp, and NavigatingAway asks about unsaved changes before the page
 * is left.
 */
using PeltaZa.BL.DTO.Notifications;
using PeltaZa.BL.Grpc.Notifications;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Handlers.ApplicationLifecycle;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using PeltaZa.Resources.Shell.Settings.System;
using BRIRAREN.Libs.BRIRAREN.Libs.Notifications;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using Wpf.Ui.Controls;
using ListView = Wpf.Ui.Controls.ListView;
using TextBox = Wpf.Ui.Controls.TextBox;

namespace PeltaZa.Pages.UserPage.View
{
    internal class UserPageView : ListedPage<UserPageModel>, INavigationPage
    {
        /// <summary>
        /// Shared with every binding through DataContext; the Loaded, Click and TextChanged
        /// handlers also call it directly to record the original phone, store the OTP id, report
        /// password edits and save.
        /// </summary>
        UserPageModel _userPageModel;

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set ; }

        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        public UserPageView()
        {
            _userPageModel = new();

            // The row builders bind with paths relative to this object, such as
            // "user.Person.FirstName" or "FirstPhone.PhoneNumber", so each binding resolves
            // against the model.
            DataContext = _userPageModel;

            // Call order fixes the order of _listedRowElements: first name 0, last name 1, mail 2,
            // phone 3, OTP 4, login 5, password 6, confirmation 7. The fixed Grid.SetRow indices
            // in the mail, phone and password builders are written against these positions, so
            // reordering these calls moves rows away from their markers.
            CreateFirstNameRow();
            CreateLastNameRow();
            CreateMailRow();
            CreatePhoneNumberRow();
            CreateOtpRow();
            CreateLoginRow();
            CreatePasswordRow();
            CreateUserGroupRow();
            CreateUserStatusRow();
            CreateRegistrationDate();
            CreateBirthdayDate();
            CreateLanguageComboboxRow();
            CreatePermissionsRow();

            Init();

            // These two columns are added after Init, and the logout button below reads
            // ColumnDefinitions.Count - 1, so it must be created after this point to land in the
            // last column.
            _grid.ColumnDefinitions.Add(new() { Width = GridLength.Auto});
            _grid.ColumnDefinitions.Add(new() { Width = new GridLength(1, GridUnitType.Star) });

            CreateLogoutButton();
            // Runs last because it appends an extra 50-pixel row and places the button in it by
            // reading the row count.
            CreateSaveButton();
        }

        private void CreateLogoutButton()
        {
            IconicButton logoutButton = new IconicButton(new SymbolIcon(SymbolRegular.SignOut24)) { HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Top, Margin = new Thickness(0, 0, 30, 0) };
            logoutButton.Clicked += async (_, __) => await AppLifecycleController.RestartAppAndShutdownWithoutDialog();

            _grid.Children.Add(logoutButton);
            Grid.SetRow(logoutButton, 0);
            // Count - 1 resolves to whichever column is last once the constructor's two columns
            // have been added.
            Grid.SetColumn(logoutButton, _grid.ColumnDefinitions.Count - 1);
        }

        private void CreateFirstNameRow()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            var res = MessagesRepository.Instance.Get("UserPageView_FirstName");
            _listedRowElements.Add(new ListedRowElement(res, textBox));

            textBox.SetBinding(TextBox.TextProperty, "user.Person.FirstName");
        }

        private void CreateLastNameRow()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            var res = MessagesRepository.Instance.Get("UserPageView_LastName");
            _listedRowElements.Add(new ListedRowElement(res, textBox));

            textBox.SetBinding(TextBox.TextProperty, "user.Person.LastName");
        }

        private void CreateMailRow()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            var res = MessagesRepository.Instance.Get("UserPageView_Email");
            _listedRowElements.Add(new ListedRowElement(res, textBox));

            // Marker to the right of the e-mail box that shows the model's verified flag.
            CheckCrossControll booleanConrol = new CheckCrossControll() 
            {
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(5, 5, 0, 0)
            };

            // Set before the binding below; once the binding is attached, the model's IsVerified
            // value replaces this true.
            booleanConrol.IsCheck = true;

            _grid.Children.Add(booleanConrol);
            Grid.SetColumn(booleanConrol,3);
            // Row 2 is the e-mail entry's index in _listedRowElements, given the constructor's
            // call order.
            Grid.SetRow(booleanConrol, 2);

            booleanConrol.SetBinding(CheckCrossControll.IsCheckProperty, "user.Person.Email.IsVerified");

            textBox.SetBinding(TextBox.TextProperty, "user.Person.Email.EmailAddress");
        }

        /// <summary>
        /// Decides whether the OTP Verify button is enabled from two bound values: a RequireOtp
        /// flag and a phone number.
        /// </summary>
        internal class RequireOtpAndPhoneToBoolConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object? parameter, CultureInfo culture)
            {
                // Fewer than two values, or a null array, disables the button rather than
                // throwing.
                if (values == null || values.Length < 2) return false;

                // Anything other than a boxed true, including null or UnsetValue, counts as false.
                bool requireOtp = values[0] is bool b0 && b0;
                string? phone = values[1]?.ToString();

                // Example: (true, "12345") gives true; (true, "   ") gives false; (false, "12345")
                // gives false.
                return requireOtp && !string.IsNullOrWhiteSpace(phone);
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object? parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }


        // Enables Save only when HasChanges == true AND (no OTP
        // required OR Otp has any text).
        internal class SaveEnabledWithOptionalOtpConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object? parameter, CultureInfo culture)
            {
                // values[0] = HasChanges (bool)
                // values[1] = RequireOtp (bool)
                // values[2] = Otp (any text; must not be empty when OTP is required)
                if (values == null || values.Length < 3) return false;

                bool hasChanges = values[0] is bool b0 && b0;
                bool requireOtp = values[1] is bool b1 && b1;
                // Otp arrives as any object and is turned into text here, so null becomes a null
                // string, which the whitespace check below treats as empty.
                string? otp = values[2]?.ToString();

                // Example: HasChanges true, RequireOtp true, Otp "" gives false; with Otp "4821"
                // it gives true; HasChanges false always gives false.
                if (!hasChanges) return false;

                // No OTP required → save allowed (given changes exist)
                if (!requireOtp) return true;

                // OTP required → save allowed only if OTP has any text (non-empty/non-whitespace)
                return !string.IsNullOrWhiteSpace(otp);
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object? parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }


        private void CreatePhoneNumberRow()
        {
            var phonesTextBox = new TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Blocks typed input that isn't all digits, so a "+" cannot be typed into this box.
            phonesTextBox.PreviewTextInput += TextBox_PreviewTextInput;

            var res = MessagesRepository.Instance.Get("UserPageView_PhoneNumber");
            _listedRowElements.Add(new ListedRowElement(res, phonesTextBox));

            var booleanConrol = new CheckCrossControll()
            {
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(5, 5, 0, 0)
            };

            _grid.Children.Add(booleanConrol);
            Grid.SetColumn(booleanConrol, 3);
            // Row 3 is the phone entry's index in _listedRowElements.
            Grid.SetRow(booleanConrol, 3);

            booleanConrol.SetBinding(CheckCrossControll.IsCheckProperty, new Binding()
            {
                Path = new PropertyPath("FirstPhone.IsVerified"),
            });

            // The "+" is passed to StringAddConverter as its parameter for converting between the
            // stored number and the displayed text.
            phonesTextBox.SetBinding(TextBox.TextProperty, new Binding()
            {
                Path = new PropertyPath("FirstPhone.PhoneNumber"),
                Converter = new StringAddConverter(),
                ConverterParameter = "+"
            });

            // Records the number shown at load as the model's original phone; a missing FirstPhone
            // is recorded as an empty string. Loaded fires each time the box enters the visual
            // tree, so the original is recorded again on every load, and any exception from the
            // model is swallowed.
            phonesTextBox.Loaded += (_, __) =>
            {
                try
                {
                    _userPageModel.SetOriginalPhone(_userPageModel.FirstPhone?.PhoneNumber ?? string.Empty);
                }
                catch { }
            };
        }

        private void CreateOtpRow()
        {
            var otpTextBox = new TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            otpTextBox.SetBinding(TextBox.TextProperty, "Otp");

            // This label is the literal "OTP", not a MessagesRepository lookup like the other
            // rows.
            var row = new ListedRowElement("OTP", otpTextBox) { };
            _listedRowElements.Add(row);

            // Verify button (enabled only when OTP is required and a phone number is set)
            var verifyButton = new Wpf.Ui.Controls.Button
            {
                Content = MessagesRepository.Instance.Get("CommonVerifyButton"),
                Icon = new SymbolIcon(SymbolRegular.CheckmarkStarburst24),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(8, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Top
            };

            // Verify is enabled only when RequireOtp is true and FirstPhone.PhoneNumber has
            // non-whitespace text.
            var multi = new MultiBinding
            {
                Converter = new RequireOtpAndPhoneToBoolConverter()
            };
            multi.Bindings.Add(new Binding { Path = new PropertyPath("RequireOtp") });
            multi.Bindings.Add(new Binding { Path = new PropertyPath("FirstPhone.PhoneNumber") });

            verifyButton.SetBinding(IsEnabledProperty, multi);

            // Requests an SMS one-time code for account confirmation to the first phone and stores
            // the returned request id in the model, which the later save can use.
            verifyButton.Click += async (_, __) =>
            {
                try
                {
                    var phone = _userPageModel.FirstPhone?.PhoneNumber ?? string.Empty;
                    // Repeats the converter's empty-number check, because the handler reads the
                    // model directly rather than the bound values.
                    if (string.IsNullOrWhiteSpace(phone)) return;

                    // Strip the leading "+"
                    if (phone.First() == '+') phone = phone.Substring(1);

                    try
                    {
                        var sendOtpService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<SendOtpService>();
                        var req = new UxOtpRequest()
                        {
                            Recipient = phone,
                            NotificationChanelType = EnumNotificationChanelType.Sms,
                            OtpActionType = EnumOtpActionType.AccountConfirmation
                        };

                        // The response is read as UxCommonManageResponse and only its Ids list is
                        // used.
                        var resp = await sendOtpService.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, UxOtpRequest>(req);

                        // A null response, a null or empty Ids list, or a first id of 0 or less
                        // all give 0. Example: Ids [57, 60] gives 57; Ids [-1] gives 0.
                        int otpId = resp?.Ids?.FirstOrDefault() is { } id && id > 0 ? id : 0;

                        // When no valid id comes back, OtpRequestInfoId keeps its previous value.
                        // Any exception from the service lookup or the call is caught by the two
                        // empty catch blocks, leaving the model unchanged.
                        if (otpId > 0)
                        {
                            _userPageModel.OtpRequestInfoId = otpId;
                        }
                    }
                    catch { }
                }
                catch { }
            };

            _grid.Children.Add(verifyButton);
            Grid.SetColumn(verifyButton, 3);
            // Count - 1 is the index of the OTP entry just added, 4 in the constructor's order, so
            // the button sits on the OTP row.
            Grid.SetRow(verifyButton, _listedRowElements.Count - 1);
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e) 
        {
            // Marking the event handled cancels the input, so only digit text reaches the box.
            if (!IsTextNumeric(e.Text))
                e.Handled = true;
        }

        private static bool IsTextNumeric(string text)
                => Regex.IsMatch(text, "^[0-9]+$");

        private void CreateLoginRow()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Disabled boxes here and in the group, status and registration rows only display
            // model values; the user cannot edit them.
            textBox.IsEnabled = false;
            textBox.SetBinding(TextBox.TextProperty, "user.UserName");
            var res = MessagesRepository.Instance.Get("UserPageView_Login");
            _listedRowElements.Add(new ListedRowElement(res, textBox));
        }

        private void CreatePasswordRow()
        {
            // Built before the password box but added to _listedRowElements after it, so the
            // confirmation row is shown beneath the password.
            TextBox textBoxConfirm = new TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            textBoxConfirm.SetBinding(TextBox.TextProperty, "PasswordConfirmation");
            // Each change in the confirmation text is passed to the model, which updates
            // IsPasswordAndConfirmationSame for the markers.
            textBoxConfirm.TextChanged += (_, e) => _userPageModel.InvokeConfirmationPasswordChanging((e.Source as TextBox).Text);

            var acceptConfirmationPasswordRow = new ListedRowElement(MessagesRepository.Instance.Get("UserPageView_PasswordConfirm"), textBoxConfirm);


            // When the row is activated, its row height is set to 0, so the confirmation row stays
            // hidden until a password is typed.
            acceptConfirmationPasswordRow.Activated += (_, _) => acceptConfirmationPasswordRow.AnccessterRowDefinition.Height = new GridLength(0);

            CheckCrossControll booleanConrol = new CheckCrossControll()
            {
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(5, 5, 0, 0)
            };

            _grid.Children.Add(booleanConrol);

            booleanConrol.SetBinding(CheckCrossControll.IsCheckProperty, "IsPasswordAndConfirmationSame");
            // The marker is visible only while the model's IsPasswordChanging is true, through
            // BoolToVisibilityConverter.
            booleanConrol.SetBinding(VisibilityProperty, new Binding() { Path = new PropertyPath("IsPasswordChanging"), Converter = new BoolToVisibilityConverter() });

            Grid.SetColumn(booleanConrol, 3);
            Grid.SetRow(booleanConrol, 6);

            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                PlaceholderText = MessagesRepository.Instance.Get("UserPageView_PasswordPlaceholder"),
                VerticalAlignment = VerticalAlignment.Top
            };

            textBox.SetBinding(TextBox.TextProperty, "user.Password");
            // Reports every password edit to the model, then opens or collapses the confirmation
            // row based on whether the box holds any text.
            textBox.TextChanged += (_, e) =>
            {
                _userPageModel.InvokeIsPasswordChanging((e.Source as TextBox).Text);

                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    // Any non-empty password opens the confirmation row at 50 pixels.
                    acceptConfirmationPasswordRow.AnccessterRowDefinition.Height = new GridLength(50, GridUnitType.Pixel);
                }
                else
                {
                    acceptConfirmationPasswordRow.AnccessterRowDefinition.Height = new GridLength(0, GridUnitType.Pixel);
                    // Emptying the password collapses the row and clears the confirmation.
                    // Clearing fires the confirmation box's TextChanged, so the model also
                    // receives the empty confirmation.
                    textBoxConfirm.Text = string.Empty;
                }
            };

            // Second marker bound to the same two model properties as the first, placed one row
            // higher.
            CheckCrossControll booleanConrol2 = new CheckCrossControll()
            {
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(5, 5, 0, 0)
            };

            _grid.Children.Add(booleanConrol2);

            booleanConrol2.SetBinding(VisibilityProperty, new Binding() { Path = new PropertyPath("IsPasswordChanging"), Converter = new BoolToVisibilityConverter() });
            booleanConrol2.SetBinding(CheckCrossControll.IsCheckProperty, "IsPasswordAndConfirmationSame");

            Grid.SetColumn(booleanConrol2, 3);
            Grid.SetRow(booleanConrol2, 5);

            var res = MessagesRepository.Instance.Get("UserPageView_Password");
            _listedRowElements.Add(new ListedRowElement(res, textBox));

            // Added after the password row so it takes the next position, which is the row that
            // TextChanged resizes.
            _listedRowElements.Add(acceptConfirmationPasswordRow);
        }

        private void CreateUserGroupRow()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            textBox.IsEnabled = false;
            textBox.SetBinding(TextBox.TextProperty, "user.UserGroup.Name");
            var res = MessagesRepository.Instance.Get("UserPageView_UserGroup");
            _listedRowElements.Add(new ListedRowElement(res, textBox));
        }

        private void CreateUserStatusRow()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            textBox.IsEnabled = false;
            textBox.SetBinding(TextBox.TextProperty, "user.UserStatus.ValueName");
            var res = MessagesRepository.Instance.Get("UserPageView_Status");
            _listedRowElements.Add(new ListedRowElement(res, textBox));
        }

        private void CreateRegistrationDate()
        {
            TextBox textBox = new()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            textBox.IsEnabled = false;
            textBox.SetBinding(TextBox.TextProperty, "user.CreatedTime");
            var res = MessagesRepository.Instance.Get("UserPageView_RegistrationDate");
            _listedRowElements.Add(new ListedRowElement(res, textBox));
        }

        private void CreateBirthdayDate()
        {
            var datePicker = new DatePicker()
            {
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                VerticalContentAlignment = VerticalAlignment.Center,
            };

            // Uses the session's language code so the picker's date text follows the user's
            // language.
            datePicker.Language = XmlLanguage.GetLanguage(UserSessionInfoRepository.Instance.CurrentSessionInfo.LanguageCode);
            datePicker.Width = 220;
            datePicker.MinWidth = 220;
            // Setting Width, MinWidth and MaxWidth to 220 holds the picker at the same width as
            // the text boxes.
            datePicker.MaxWidth = 220;
            datePicker.HorizontalAlignment = HorizontalAlignment.Center;
            datePicker.SelectedDateFormat = DatePickerFormat.Short;

            datePicker.SetBinding(DatePicker.SelectedDateProperty, new Binding()
            {
                Path = new PropertyPath("user.Person.DateOfBirth"),
                Converter = new DateOnlyToDateTimeConverter(),
            });

            // DisplayDate is bound to the same birth date, so the calendar opens on that month
            // instead of the current one.
            datePicker.SetBinding(DatePicker.DisplayDateProperty, new Binding()
            {
                Path = new PropertyPath("user.Person.DateOfBirth"),
                Converter = new DateOnlyToDateTimeConverter()
            });

            var res = MessagesRepository.Instance.Get("UserPageView_Birthday");
            _listedRowElements.Add(new ListedRowElement(res, datePicker));
        }

        private void CreateLanguageComboboxRow()
        {
            ComboBox comboBox = new ComboBox() 
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // The selected item is matched against these items by equality, so the model's
            // LanguageCode must be one of SupportedLanguages for the combo box to show a
            // selection.
            comboBox.ItemsSource = GlobalSettingsRepository.Instance.SupportedLanguages;
            comboBox.SetBinding(ComboBox.SelectedItemProperty, "user.LanguageCode");

            var res = MessagesRepository.Instance.Get("UserPageView_Language");
            _listedRowElements.Add(new ListedRowElement(res, comboBox));
        }

        private void CreatePermissionsRow()
        {
            ListView listView = new ListView()
            {
                Width = 220,
                Height = 190,
                VerticalAlignment = VerticalAlignment.Top,
                SelectionMode = SelectionMode.Single
            };

            // The handler clears the selection at once, so the permissions list can be viewed but
            // never keeps a selected item.
            listView.SelectionChanged += ListView_SelectionChanged;
            listView.SetBinding(ListView.ItemsSourceProperty, "user.UserPermissions");

            // The border is 10 pixels larger each way than the 220×190 list, leaving room for its
            // 5-pixel padding.
            System.Windows.Controls.Border borderWrapper = new System.Windows.Controls.Border()
            {
                BorderThickness = new Thickness(1),
                BorderBrush = System.Windows.Media.Brushes.Gray,
                CornerRadius = new CornerRadius(4),
                Padding = new Thickness(5),
                Child = listView,
                Width = 230,
                Height = 200
            };

            var res = MessagesRepository.Instance.Get("UserPageView_Permissions");
            // The row is given a 210-pixel DataGridLength so the taller list fits, unlike the
            // other rows.
            _listedRowElements.Add(new ListedRowElement(res, borderWrapper) { DataGridLength = new GridLength(210, GridUnitType.Pixel) });
        }

        private void CreateSaveButton()
        {
            // Save button with auto-enable/disable logic
            var saveButton = new Wpf.Ui.Controls.Button
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Save24),
                Height = 35,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };

            saveButton.Click += SaveButton_Click;

            // Save is enabled only when there are changes and, if RequireOtp is true, when Otp has
            // non-whitespace text; the rules are in SaveEnabledWithOptionalOtpConverter.
            var multi = new MultiBinding
            {
                Converter = new SaveEnabledWithOptionalOtpConverter()
            };

            multi.Bindings.Add(new Binding { Path = new PropertyPath("HasChanges") });
            multi.Bindings.Add(new Binding { Path = new PropertyPath("RequireOtp") });
            multi.Bindings.Add(new Binding { Path = new PropertyPath("Otp") });

            saveButton.SetBinding(IsEnabledProperty, multi);

            _grid.Children.Add(saveButton);

            // Adds a 50-pixel row after all the entry rows; the button is put in that new last
            // row, column 2.
            _grid.RowDefinitions.Add(new() { Height = new GridLength(50) });

            Grid.SetRow(saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(saveButton, 2);
        }

        /// <summary>
        /// Calls UpdateUser without waiting for a result; the button's enabled state follows
        /// HasChanges once the model changes it.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e) =>_userPageModel.UpdateUser();

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((sender as Wpf.Ui.Controls.ListView)).SelectedItem = null;
        }

        /// <summary>
        /// With no changes it returns true without a dialog. Otherwise navigation continues only if
        /// the unsaved-data message box returns true.
        /// </summary>
        public bool NavigatingAway(string destinationRoute) => !_userPageModel.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
    }
}
