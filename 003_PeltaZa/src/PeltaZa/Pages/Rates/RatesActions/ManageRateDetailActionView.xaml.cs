/*
 * Builds the page for adding or editing one rate detail, stacking extra grid rows under a
 * ListedPage base. It adds a visit-type combo box, an amount row with three alternative editors, a
 * rent check box, an assignment row and a save button. Every control binds to a
 * ManageRateDetailActionModel that also serves as DataContext, and model flags drive their
 * visibility and enabled state. InitNavigation reads the navigation arguments to pick edit or add
 * mode, loads the stored detail from a service in edit mode, and starts change tracking.
 * NavigatingAway asks before leaving with unsaved edits, and two converters map seconds to a time
 * value and choose between two texts by a flag.
 */
using FluentValidation;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.Admission;
using Microsoft.Extensions.DependencyInjection;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Wpf.Ui.Controls;
using Syncfusion.Windows.Shared;
using Button = Wpf.Ui.Controls.Button;
using TextBlock = Wpf.Ui.Controls.TextBlock;
using TextBox = System.Windows.Controls.TextBox;

namespace PeltaZa.Pages.Rates.RatesActions
{
    internal class ManageRateDetailActionView
        : ListedPage<UxRateDetail>, INavigationPage
    {
        Button _saveButton;
        /// <summary>
        /// Created at field initialisation so it already exists when the constructor body assigns
        /// DataContext and builds bindings whose Source is this instance.
        /// </summary>
        private ManageRateDetailActionModel _model = new ManageRateDetailActionModel();
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }
        /// <summary>
        /// The visit type goes into _listedRowElements before Init, while the later row methods
        /// append grid rows at the current row count. Each of those rows therefore lands after
        /// whatever rows exist at that moment, and the save button, added last, is the bottom row.
        /// </summary>
        public ManageRateDetailActionView() : base()
        {
            DataContext = _model;
            CreateVisitType();
            Init();
            AddAmountInVisitRow();
            AddIsRentRow();
            AddAssignmentRow();
            CreateSaveButton();
            // Appends a 5-pixel spacer column and an auto-sized column at the end of the grid's
            // column list; the switch buttons in the amount and assignment rows are placed in
            // column 4.
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        private void CreateVisitType()
        {
            var comboBox = new ComboBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };
            // Takes the enum values without the undefined member and pairs each with localized
            // text looked up under "VisitType_" plus the value's name.
            var visitTypes = EnumUtils.ToList<EnumVisitType>(removeUndefined: true)
                                      .Select(enumValue => new { Value = enumValue, Display = MessagesRepository.Instance.Get($"VisitType_{enumValue}") })
                                      .ToList();
            comboBox.ItemsSource = visitTypes;
            comboBox.DisplayMemberPath = "Display";
            // With DisplayMemberPath set to "Display" and SelectedValuePath set to "Value", the
            // list shows the localized text while SelectedValue carries the enum value itself.
            comboBox.SelectedValuePath = "Value";
            // No Source is given, so the path resolves against DataContext (the model);
            // SelectedValue binds two-way by default, so a choice writes straight into
            // uxRateDetail.VisitType.
            comboBox.SetBinding(
                Selector.SelectedValueProperty,
                new Binding("uxRateDetail.VisitType") { }
            );
            // InitNavigation sets this flag false in edit mode, so an existing detail's visit type
            // can't be changed.
            comboBox.SetBinding(IsEnabledProperty, new Binding("IsVisitTypeEnabled")
            {
                Source = _model,
                Mode = BindingMode.OneWay
            });
            // Unlike the other rows, this one is handed to the base class's row list rather than
            // placed into _grid directly.
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailActionView_VisitType"), comboBox));
        }

        private void AddIsRentRow()
        {
            // 1. Add a new row definition
            int newRowIndex = _grid.RowDefinitions.Count;
            // newRowIndex was read before this Add, so it is the index of the row just created.
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            var rentNameLabel = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("ManageRateDetailActionView_IsRent"),
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 5, 10, 0)
            };
            Grid.SetRow(rentNameLabel, newRowIndex);
            Grid.SetColumn(rentNameLabel, 0);
            _grid.Children.Add(rentNameLabel);

            // --- New CheckBox Element ---
            var isRentCheckBox = new CheckBox
            {
                VerticalAlignment = VerticalAlignment.Top
            };

            // Ticking or clearing the box writes IsRent on the rate detail held by the model.
            isRentCheckBox.SetBinding(
                ToggleButton.IsCheckedProperty,
                new Binding("uxRateDetail.IsRent")
                {
                    Mode = BindingMode.TwoWay
                }
            );

            // Uses the assignment flag rather than a flag of its own, so the rent box locks
            // together with the assignment controls in edit mode.
            isRentCheckBox.SetBinding(IsEnabledProperty, new Binding("IsAssignmentEnabled")
            {
                Source = _model,
                Mode = BindingMode.OneWay
            });

            Grid.SetRow(isRentCheckBox, newRowIndex);
            Grid.SetColumn(isRentCheckBox, 2);
            _grid.Children.Add(isRentCheckBox);
        }

        /// <summary>
        /// All three amount editors share column 2 of one row, and bindings to IsAmountInt,
        /// IsAmountTime and IsAmountHoursMode decide which is visible. The integer box and the time
        /// picker both write uxRateDetail.AmountInVisit, while the hours box writes the model's
        /// AmountHours property instead.
        /// </summary>
        private void AddAmountInVisitRow()
        {
            // 1. Add a new row definition
            int newRowIndex = _grid.RowDefinitions.Count;
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            // 2. Add the Label/Name
            var labelName = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("ManageRateDetailActionView_AmountInVisit"),
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 5, 10, 0)
            };
            Grid.SetRow(labelName, newRowIndex);
            Grid.SetColumn(labelName, 0);
            _grid.Children.Add(labelName);

            // --- NumberBoxExtended (Int Mode) ---
            var intBox = new NumberBoxExtended
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                IsPositive = true,
                IsInt = true
            };
            // Binds against DataContext, so a plain whole-number edit lands directly in
            // AmountInVisit.
            intBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding("uxRateDetail.AmountInVisit")
            {
                Mode = BindingMode.TwoWay
            });

            var intVisBinding = new Binding("IsAmountInt")
            {
                Source = _model,
                Converter = new BoolToVisibilityConverter()
            };
            // The integer box is shown only while the model reports IsAmountInt.
            intBox.SetBinding(VisibilityProperty, intVisBinding);

            Grid.SetRow(intBox, newRowIndex);
            Grid.SetColumn(intBox, 2);
            _grid.Children.Add(intBox);

            // --- SfTimePicker (Time Mode) ---
            var timePicker = new Syncfusion.Windows.Controls.Input.SfTimePicker
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                Padding = new Thickness(5, 0, 2.5, 0)
            };

            TimePickerWrapper.ApplyDefaults(timePicker);

            // The binding converts the 'seconds' int to a DateTime for the TimePicker
            var timeBinding = new Binding("uxRateDetail.AmountInVisit")
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                Converter = new SecondsToDateTimeConverter()
            };

            timePicker.SetBinding(Syncfusion.Windows.Controls.Input.SfTimePicker.ValueProperty, timeBinding);

            // 4. Tie visibility to the model
            var timeVisBinding = new Binding("IsAmountTime")
            {
                Source = _model,
                Converter = new BoolToVisibilityConverter()
            };
            timePicker.SetBinding(VisibilityProperty, timeVisBinding);

            Grid.SetRow(timePicker, newRowIndex);
            Grid.SetColumn(timePicker, 2);
            _grid.Children.Add(timePicker);

            // --- NumberBoxExtended (Hours Mode) ---
            var hoursBox = new NumberBoxExtended
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                IsPositive = true,
                IsInt = true
            };
            // Caps the hours editor at the model's MaxAmountHours constant.
            hoursBox.numberBox.Maximum = ManageRateDetailActionModel.MaxAmountHours;

            // The binding connects to the helper AmountHours property in the model
            hoursBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding("AmountHours")
            {
                Source = _model,
                Mode = BindingMode.TwoWay
            });

            // 3. Tie visibility to the model
            var hoursVisBinding = new Binding("IsAmountHoursMode")
            {
                Source = _model,
                Converter = new BoolToVisibilityConverter()
            };
            hoursBox.SetBinding(VisibilityProperty, hoursVisBinding);

            Grid.SetRow(hoursBox, newRowIndex);
            Grid.SetColumn(hoursBox, 2);
            _grid.Children.Add(hoursBox);

            // --- SwitchButton ---
            var switchButton = new SwitchButton(
                new SymbolIcon(SymbolRegular.Clock24, 24, false),
                new SymbolIcon(SymbolRegular.Dismiss24, 24, false)
            )
            { VerticalAlignment = VerticalAlignment.Top };

            // The clock/dismiss switch appears only while the model reports a time-based visit
            // type.
            var switchVisBinding = new Binding("IsTimeVisitType")
            {
                Source = _model,
                Converter = new BoolToVisibilityConverter(),
            };
            switchButton.SetBinding(VisibilityProperty, switchVisBinding);

            // Both switch states are handled in the model.
            switchButton.ClickedFirstState += _model.AmountHoursSwitchButton_ClickedFirstState;
            switchButton.ClickedSecondState += _model.AmountHoursSwitchButton_ClickedSecondState;
            // The model keeps a reference to this button.
            _model.amountHoursSwitchButton = switchButton;

            Grid.SetRow(switchButton, newRowIndex);
            Grid.SetColumn(switchButton, 4);
            _grid.Children.Add(switchButton);
        }

        private void AddAssignmentRow()
        {
            // Add a new row
            int newRowIndex = _grid.RowDefinitions.Count;
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });

            // Create Label
            var labelName = new TextBlock
            {
                Text = MessagesRepository.Instance.Get("ManageRateDetailActionView_Assignment"),
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, 5, 10, 0)
            };
            Grid.SetRow(labelName, newRowIndex);
            Grid.SetColumn(labelName, 0);
            _grid.Children.Add(labelName);

            // Create TextBox
            var textBox = new Wpf.Ui.Controls.TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                IsEnabled = false
            };
            textBox.SetBinding(TextBox.TextProperty, new Binding("AssignmentDisplayName")
            {
                Source = _model,
                Mode = BindingMode.OneWay
            });
            Grid.SetRow(textBox, newRowIndex);
            Grid.SetColumn(textBox, 2);
            _grid.Children.Add(textBox);

            // Create Switch Button
            var switchButton = new SwitchButton(
                 new SymbolIcon(SymbolRegular.Search24, 24, false),   // first icon
                    new SymbolIcon(SymbolRegular.Dismiss24, 24, false) // second icon
                 ) 
            { VerticalAlignment = VerticalAlignment.Top };
            // Follows the same flag as the rent box, so in edit mode the assignment can't be
            // searched or changed.
            switchButton.SetBinding(IsEnabledProperty, new Binding("IsAssignmentEnabled")
            {
                Source = _model,
                Mode = BindingMode.OneWay
            });
            // A first-state click goes to the model's search handler and a second-state click to
            // its other handler.
            switchButton.ClickedFirstState += _model.SearchAssignmentButton_Clicked;
            switchButton.ClickedSecondState += _model.IconicButton_ClickedSecondState;
            // The button joins the grid before its row and column are set; the attached values
            // still apply because the grid reads them at layout time.
            _grid.Children.Add(switchButton);
            _model.venueSwitchButton = switchButton;

            // Set Row and Column
            Grid.SetRow(switchButton, newRowIndex);
            Grid.SetColumn(switchButton, 4);
        }

        private void CreateSaveButton()
        {
            _saveButton = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon
                {
                    Symbol = SymbolRegular.Save24,
                    FontSize = 24
                },
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right
            };
            // Enabled state comes from a converter over two inputs: the model's CanSave and the
            // change tracker's HasChanges.
            var multiBinding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = new RateSaveButtonEnabledMultiConverter()
            };
            multiBinding.Bindings.Add(new Binding("CanSave") { Source = _model });
            multiBinding.Bindings.Add(new Binding("HasChanges") { Source = _objectsChangeTracker });
            _saveButton.SetBinding(UIElement.IsEnabledProperty, multiBinding);
            // After the model raises Saved, tracking restarts on the current uxRateDetail, so
            // later edits are compared against the saved state.
            _model.Saved += (_, _) => _objectsChangeTracker.StartTrack(_model.uxRateDetail);
            // The click is forwarded to the model's handler with the button as sender and null
            // event args.
            _saveButton.Click += (_, _) => _model.saveButton_Click(_saveButton, null);

            _grid.Children.Add(_saveButton);
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });
            // The row was added just before this line, so Count - 1 is the new bottom row.
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        /// <summary>
        /// Edit mode needs both an EditWindowMode of Edit and a positive int RateDetailId; every
        /// other combination falls to add mode. A missing key makes FirstOrDefault return a default
        /// pair with a null Value, so the type tests fail. For example, EditWindowMode=Edit with
        /// RateDetailId=0 opens the page in add mode.
        /// </summary>
        public async void InitNavigation()
        {
            if (AnotherArgs != null)
            {
                var arg = AnotherArgs.FirstOrDefault(x => x.Key == "RateId");
                var value = arg.Value;
                // A RateId of any type other than int is ignored.
                if (value is int)
                {
                    int rateId = (int)value;
                    _model.SetSelectedRateId(rateId);
                }

                var editWindowMode = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode");
                var editRateDetailId = AnotherArgs.FirstOrDefault(x => x.Key == "RateDetailId");
                value = editWindowMode.Value;
                if (value is EnumEditWindowMode Enum && Enum == EnumEditWindowMode.Edit
                    && editRateDetailId.Value is int id && id > 0)
                {
                    ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateDetailActionView_ManageRateDetailTitle");
                    // Edit mode locks the visit type, assignment and rent controls through these
                    // two flags.
                    _model.IsAssignmentEnabled = false;
                    _model.IsVisitTypeEnabled = false;
                    var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRateDetailService>();
                    UxCommonIdRequest filter = new UxCommonIdRequest()
                    {
                        Id = id
                    };
                    // ConfigureAwait(true) resumes on the UI thread, which the following
                    // assignment to the bound model property and the tracker call depend on.
                    var response = await service.CallApiHubAsync<UxRateDetailResponse, UxCommonIdRequest>(filter).ConfigureAwait(true);
                    var rateDetail = response?.RateDetails?.FirstOrDefault();
                    // When the response or its list is null or empty, the model keeps its current
                    // detail and this branch starts no tracking.
                    if (rateDetail != null)
                    {
                        _model.uxRateDetail = rateDetail;
                        _objectsChangeTracker.StartTrack(_model.uxRateDetail);
                    }
                }
                else
                {
                    ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateDetailActionView_AddNewRateDetailTitle");
                    _model.IsAssignmentEnabled = true;
                    _model.IsVisitTypeEnabled = true;
                    // Add mode tracks the model's existing uxRateDetail as the baseline.
                    _objectsChangeTracker.StartTrack(_model.uxRateDetail);
                }

            }
            else
            {
                ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateDetailActionView_AddNewRateDetailTitle");
                _model.IsAssignmentEnabled = true;
                _model.IsVisitTypeEnabled = true;
                _objectsChangeTracker.StartTrack(_model.uxRateDetail);
            }
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // Returns true, allowing navigation, when nothing changed; otherwise the message box
            // result decides.
            return !_objectsChangeTracker.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
        }

    }

    /// <summary>
    /// Maps a whole number of seconds onto a time of day fixed to 1 January 2000. For example, 5400
    /// converts to 01:30:00, and ConvertBack turns 01:30:00 back into 5400.
    /// </summary>
    public class SecondsToDateTimeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is int seconds)
            {
                return new DateTime(2000, 1, 1).AddSeconds(seconds);
            }
            // Any value that isn't an int, including null, shows as midnight.
            return new DateTime(2000, 1, 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is DateTime dateTime)
            {
                // Only the time of day is used, with the date part dropped and fractions
                // truncated. The result therefore stays below 86400, and an amount of 86400 or
                // more converts to a time past midnight that reads back as its remainder.
                return (int)dateTime.TimeOfDay.TotalSeconds;
            }
            // Anything other than a DateTime, such as a cleared picker, is written back as 0
            // seconds.
            return 0; // Default fallback
        }
    }

    /// <summary>
    /// Returns the second value when the first is true and the third when it is false. It returns
    /// an empty string when there aren't exactly three values, the first isn't a bool, or either
    /// text isn't a string.
    /// </summary>
    public class RentNameBindingMultiConverter : IMultiValueConverter
    {
        // IMultiValueConverter method must accept an array of values (object[])
        public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // We expect exactly 3 values: CheckBox state, checked text, unchecked text
            if (values != null && values.Length == 3 &&
                // Values[0] is the CheckBox state, it might not be resolved yet, so we check for null and type
                values[0] is bool isChecked)
            {
                // Values[1] is the text for the checked state
                string checkedText = values[1] as string;

                // Values[2] is the text for the unchecked state
                string uncheckedText = values[2] as string;

                // If any of the resource strings are missing (shouldn't happen), return empty
                if (checkedText != null && uncheckedText != null)
                {
                    // Check the resolved state of the CheckBox
                    return isChecked
                        ? checkedText
                        : uncheckedText;
                }
            }

            // Fallback return
            return string.Empty;
        }

        // MultiValueConverters usually don't support ConvertBack
        public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion works one way only, so any two-way use of this converter throws.
            throw new NotSupportedException();
        }
    }

}
