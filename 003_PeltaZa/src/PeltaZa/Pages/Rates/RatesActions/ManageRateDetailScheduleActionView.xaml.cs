/*
 * Builds an add-or-edit form for one rate-detail schedule entry: day of week, start and end time,
 * base rate, over-rate duration type and value, and over-rate. Every field binds two-way to the
 * single _model instance, and most fields take their enabled state from an action model attached
 * to that same instance. Navigation passes arguments through AnotherArgs and then calls
 * InitNavigation, which loads an existing schedule in edit mode and starts change tracking. Save
 * is enabled while the action model's CanSave and the tracker's HasChanges are both true. Saving
 * sends a copy of the model to the manage service and navigates back when a non-zero id is
 * returned.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.Protos.Common.Protos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.Windows.Controls.Input;
using SyncfusionGrid = Syncfusion.UI.Xaml.Grid;
using Wpf.Ui.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.Rates.RatesActions
{
    //ucNavigationPage, INavigationPage
    internal class ManageRateDetailScheduleActionView : ListedPages.ListedPage<UxRateDetailSchedule>, Navigation.NavigationManagement.INavigationPage
    {
        private UxRateDetail? _parentRateDetail;
        /// <summary>
        /// The bindings, the action model and the change tracker all point at this one object, so
        /// replacing it after construction would leave them on the old instance.
        /// </summary>
        private UxRateDetailSchedule _model = new UxRateDetailSchedule();
        private ManageRateDetailScheduleActionModel _actionModel = new ManageRateDetailScheduleActionModel();
        private ComboBox _dayOfWeekComboBox = null!;
        private Wpf.Ui.Controls.Button _saveButton = null!;
        /// <summary>
        /// Guards against re-entry, because Model_PropertyChanged writes StartTime and EndTime, and
        /// those writes raise PropertyChanged again.
        /// </summary>
        private bool _isAdjustingTimes;

        public Navigation.NavigationManagement.NavigationRouteItem ConnectedNavigationRouteItem { get; set; } = null!;
        /// <summary>
        /// Keys read here are "RateDetail", "Rate", "EditWindowMode" and "RateDetailScheduleId".
        /// When the list is null, InitNavigation sets no title and never starts change tracking.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; } = null!;

        public ManageRateDetailScheduleActionView()
        {
            // Attach action model with the main model for validations
            _actionModel.AttachModel(_model);

            // Keep start/end times on the current date
            _model.PropertyChanged += Model_PropertyChanged;

            // Fields are created before Init, and the save button after it, so the button's row is
            // appended after any rows that exist at that point.
            CreateFields();
            Init();

            CreateSaveButton();

            // Grid.SetColumn in CreateSaveButton only sets an attached value, so adding these
            // columns afterwards still lets the button land in column index 2 at layout time.
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
        }

        #region Model Property Changes

        /// <summary>
        /// Moves edited times onto today's date and keeps only hour, minute and second. For
        /// example, a picker value of 2020-03-05 14:30:00 becomes today at 14:30:00. The write
        /// raises PropertyChanged again, and the guard makes that nested call return at once.
        /// </summary>
        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (_isAdjustingTimes)
            {
                return;
            }

            if (e.PropertyName == nameof(UxRateDetailSchedule.StartTime) || e.PropertyName == nameof(UxRateDetailSchedule.EndTime))
            {
                try
                {
                    _isAdjustingTimes = true;

                    // Today is read once, so start and end get the same date even if midnight
                    // passes between the two lines.
                    var currentDate = DateTime.Today;
                    var startLocal = DateTime.SpecifyKind(_model.StartTime, DateTimeKind.Local);
                    var endLocal = DateTime.SpecifyKind(_model.EndTime, DateTimeKind.Local);

                    // Always keep date on the current date, use only TimeOfDay
                    var normalizedStart = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, startLocal.Hour, startLocal.Minute, startLocal.Second, DateTimeKind.Local);
                    // Milliseconds are dropped. A value of 14:30:00.500 therefore differs from its
                    // normalized form and is written back as 14:30:00.000.
                    var normalizedEnd = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, endLocal.Hour, endLocal.Minute, endLocal.Second, DateTimeKind.Local);

                    // DateTime equality compares ticks only. A value already on today that differs
                    // only in Kind is not reassigned, which avoids extra change notifications.
                    if (normalizedStart != startLocal)
                    {
                        _model.StartTime = normalizedStart;
                    }

                    if (normalizedEnd != endLocal)
                    {
                        _model.EndTime = normalizedEnd;
                    }
                }
                catch
                {
                    // do nothing. Just basic normalization to the same date
                }
                finally
                {
                    // Runs even when normalization throws, so the guard never stays set and later
                    // time edits are still normalized.
                    _isAdjustingTimes = false;
                }
            }
        }

        #endregion

        #region Actions grid Create

        /// <summary>
        /// Each field follows the same pattern: a fixed 220×40 control, a two-way PropertyChanged
        /// binding to a _model property, an optional one-way IsEnabled binding to an _actionModel
        /// flag, and a localized label added to _listedRowElements.
        /// </summary>
        private void CreateFields()
        {
            //Day of week
            _dayOfWeekComboBox = new ComboBox() { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            // Items are anonymous objects whose Display text comes from the localization key
            // "DayOfWeek_" plus the enum value's name. Because SelectedValuePath is "Value", the
            // binding reads and writes the enum value itself.
            var dayOfWeekList = EnumUtils.ToList<EnumDayOfWeek>(true, null).Select(enumValue => new
            {
                Value = enumValue,
                Display = MessagesRepository.Instance.Get($"DayOfWeek_{enumValue}")
            }).ToList();
            _dayOfWeekComboBox.ItemsSource = dayOfWeekList;
            _dayOfWeekComboBox.DisplayMemberPath = "Display";
            _dayOfWeekComboBox.SelectedValuePath = "Value";
            // This combo box has no IsEnabled binding; only InitNavigation disables it, in edit
            // mode.
            _dayOfWeekComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding(nameof(UxRateDetailSchedule.DayOfWeek))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_DayOfWeek"), _dayOfWeekComboBox));

            // StartTime
            var startTimePicker = new SfTimePicker();
            // Defaults are applied first, so the width, height and alignment set on the following
            // lines take precedence over any the helper sets.
            TimePickerWrapper.ApplyDefaults(startTimePicker);
            startTimePicker.Width = 220;
            startTimePicker.Height = 40;
            startTimePicker.VerticalAlignment = VerticalAlignment.Top;
            // Every value the picker pushes raises StartTime's PropertyChanged, which triggers the
            // date normalization above.
            startTimePicker.SetBinding(SfTimePicker.ValueProperty, new Binding(nameof(UxRateDetailSchedule.StartTime))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_StartTime"), startTimePicker));

            // EndTime
            var endTimePicker = new SfTimePicker();
            TimePickerWrapper.ApplyDefaults(endTimePicker);
            endTimePicker.Width = 220;
            endTimePicker.Height = 40;
            endTimePicker.VerticalAlignment = VerticalAlignment.Top;
            endTimePicker.SetBinding(SfTimePicker.ValueProperty, new Binding(nameof(UxRateDetailSchedule.EndTime))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_EndTime"), endTimePicker));

            // BaseRate
            var baseRateBox = new NumberBoxExtended() { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top, IsPositive = true };
            // IsPositive limits entry to positive numbers, and the enabled state follows
            // IsBaseRateEnabled on the action model.
            baseRateBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding(nameof(UxRateDetailSchedule.BaseRate))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            baseRateBox.SetBinding(IsEnabledProperty, new Binding(nameof(ManageRateDetailScheduleActionModel.IsBaseRateEnabled))
            {
                Source = _actionModel,
                Mode = BindingMode.OneWay
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_BaseRate"), baseRateBox));

            // OverRateTimeDurationType
            var overRateTypeComboBox = new ComboBox() { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            // Unlike the day-of-week list, this enum list is built without arguments. Display keys
            // take the form "TimeDurationType_" plus the value's name.
            var overRateTimeDurationTypeList = EnumUtils.ToList<EnumTimeDurationType>().Select(enumValue => new
            {
                Value = enumValue,
                Display = MessagesRepository.Instance.Get($"TimeDurationType_{enumValue}")
            }).ToList();
            overRateTypeComboBox.ItemsSource = overRateTimeDurationTypeList;
            overRateTypeComboBox.DisplayMemberPath = "Display";
            overRateTypeComboBox.SelectedValuePath = "Value";
            overRateTypeComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding(nameof(UxRateDetailSchedule.OverRateTimeDurationTypeId))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            overRateTypeComboBox.SetBinding(IsEnabledProperty, new Binding(nameof(ManageRateDetailScheduleActionModel.IsOverRateTypeEnabled))
            {
                Source = _actionModel,
                Mode = BindingMode.OneWay
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_OverRateType"), overRateTypeComboBox));

            // OverRateTimeDurationValue
            var overRateTimeDurationValueBox = new NumberBoxExtended() { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top, IsInt = true, IsPositive = true };
            // IsInt restricts this box to whole positive numbers for the duration count.
            overRateTimeDurationValueBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding(nameof(UxRateDetailSchedule.OverRateTimeDurationValue))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            overRateTimeDurationValueBox.SetBinding(IsEnabledProperty, new Binding(nameof(ManageRateDetailScheduleActionModel.IsOverRateValueEnabled))
            {
                Source = _actionModel,
                Mode = BindingMode.OneWay
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_OverRateValue"), overRateTimeDurationValueBox));

            // OverRate
            var overRateBox = new NumberBoxExtended() { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top, IsPositive = true };
            overRateBox.SetBinding(NumberBoxExtended.ValueProperty, new Binding(nameof(UxRateDetailSchedule.OverRate))
            {
                Source = _model,
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            overRateBox.SetBinding(IsEnabledProperty, new Binding(nameof(ManageRateDetailScheduleActionModel.IsOverRateEnabled))
            {
                Source = _actionModel,
                Mode = BindingMode.OneWay
            });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_OverRate"), overRateBox));
        }

        #endregion

        #region Save button and action

        /// <summary>
        /// Appends one 50-high row to the grid and puts the button in that last row. The row is
        /// counted after it is added, so the index is always the new row.
        /// </summary>
        private void CreateSaveButton()
        {
            _saveButton = new Wpf.Ui.Controls.Button() { Content = MessagesRepository.Instance.Get("CommonSaveButton"), Icon = new SymbolIcon(SymbolRegular.Save24, 24), Height = 35, HorizontalAlignment = HorizontalAlignment.Right };
            // Combines two sources, the validation result and the dirty state, through
            // RateSaveButtonEnabledMultiConverter. The binding order, CanSave first and then
            // HasChanges, is the order the converter expects.
            var saveCanBinding = new MultiBinding() { Mode = BindingMode.OneWay, Converter = new RateSaveButtonEnabledMultiConverter() };
            saveCanBinding.Bindings.Add(new Binding(nameof(ManageRateDetailScheduleActionModel.CanSave)) { Source = _actionModel });
            saveCanBinding.Bindings.Add(new Binding(nameof(PeltaZa.BL.Common.ObjectsChangeTracker<>.HasChanges)) { Source = _objectsChangeTracker });
            _saveButton.SetBinding(IsEnabledProperty, saveCanBinding);
            _saveButton.Click += SaveButton_Click;

            _grid.Children.Add(_saveButton);
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        /// <summary>
        /// Sends a copy instead of _model, so the times shown on the form stay on today's date
        /// while the saved times move to 1970-01-01.
        /// </summary>
        private async void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Example: a start of today 14:30:00 becomes 1970-01-01 14:30:00 with Kind set to
            // Local. Only TimeOfDay survives the copy.
            var uxSchedule = new UxRateDetailSchedule
            {
                RateDetailScheduleId = _model.RateDetailScheduleId,
                RateDetailId = _model.RateDetailId,
                DayOfWeek = _model.DayOfWeek,
                StartTime = DateTime.SpecifyKind(new DateTime(1970, 1, 1).Add(_model.StartTime.TimeOfDay), DateTimeKind.Local),// Add neculary time to save in Db.
                EndTime = DateTime.SpecifyKind(new DateTime(1970, 1, 1).Add(_model.EndTime.TimeOfDay), DateTimeKind.Local),// Add neculary time to save in Db.
                BaseRate = _model.BaseRate,
                OverRateTimeDurationTypeId = _model.OverRateTimeDurationTypeId,
                OverRateTimeDurationValue = _model.OverRateTimeDurationValue,
                OverRate = _model.OverRate,
            };
            // The manage service is resolved from the shared service provider on every click.
            var response = await ServiceProviderServiceExtensions.GetRequiredService<ManageRateDetailScheduleService>(ServiceProviderSingleton.Instance.ServiceProvider).CallApiHubAsync<UxCommonManageResponse, UxRateDetailSchedule>(uxSchedule);
            // Success means the first returned id is non-zero. A null response, null Ids or an
            // empty list all count as failure, and in that case the form simply stays open with
            // its edits.
            if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
            {
                // Tracking restarts from the saved values before navigating back, using the same
                // call InitNavigation uses to set the starting point that HasChanges is measured
                // against.
                _objectsChangeTracker.StartTrack(_model);
                Navigation.NavigationManagement.GlobalNavigationManager.NavigateBack();
            }
        }

        #endregion

        #region Navigation manage

        /// <summary>
        /// Must run after AnotherArgs and ConnectedNavigationRouteItem are set, because it writes
        /// the route title and reads the arguments. In edit mode it waits synchronously for the
        /// schedule load before returning.
        /// </summary>
        public void InitNavigation()
        {
            #region Other args and actionModel creation

            if (AnotherArgs != null)
            {
                // FirstOrDefault on a list of key/value pairs returns a default pair whose Value
                // is null when the key is missing, so the as-cast yields null and the block is
                // skipped.
                var param1 = AnotherArgs.FirstOrDefault(x => x.Key == "RateDetail");
                var rateDetailModel = param1.Value as UxRateDetail;
                if (rateDetailModel != null)
                {
                    _parentRateDetail = rateDetailModel;
                    // The parent id is copied into _model in both add and edit mode.
                    // SaveButton_Click sends it with the new schedule.
                    _model.RateDetailId = rateDetailModel.RateDetailId;
                    _actionModel.ParentRateDetail = rateDetailModel;
                }

                var param2 = AnotherArgs.FirstOrDefault(x => x.Key == "Rate");
                var rateModel = param2.Value as UxRate;
                if (rateModel != null)
                {
                    _actionModel.ParentRate = rateModel;
                }

                var param3 = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode");
                var param4 = AnotherArgs.FirstOrDefault(x => x.Key == "RateDetailScheduleId");
                // Edit mode needs three things together: the mode value is Edit, the schedule id
                // is an int, and that id is greater than zero. Any other combination falls through
                // to the add-new title below.
                if (param3.Value is EnumEditWindowMode windowMode)
                {
                    if (windowMode == EnumEditWindowMode.Edit && param4.Value is int rateDetailScheduleId && rateDetailScheduleId > 0)
                    {
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_ManageScheduleTitle");
                        // The day of week is fixed once a schedule exists; only its times and
                        // rates can change.
                        if (_dayOfWeekComboBox != null)
                        {
                            _dayOfWeekComboBox.IsEnabled = false;
                        }
                        var service = ServiceProviderServiceExtensions.GetRequiredService<GetRateDetailScheduleService>(ServiceProviderSingleton.Instance.ServiceProvider);
                        var request = new UxCommonIdRequest() { Id = rateDetailScheduleId };
                        var response = service.CallApiHubAsync<UxRateDetailScheduleResponse, UxCommonIdRequest>(request).GetAwaiter().GetResult();
                        // If the lookup returns no schedule, execution falls through to the
                        // add-new title, with RateDetailScheduleId left at its default.
                        var itemModel = response?.RateDetailSchedules?.FirstOrDefault();
                        if (itemModel != null)
                        {
                            _model.RateDetailScheduleId = itemModel.RateDetailScheduleId;
                            _model.DayOfWeek = itemModel.DayOfWeek;
                            // Assigning the loaded time raises PropertyChanged, so a stored value
                            // such as 1970-01-01 09:00 is moved onto today at 09:00 by
                            // Model_PropertyChanged.
                            _model.StartTime = DateTime.SpecifyKind(itemModel.StartTime, DateTimeKind.Local);
                            _model.EndTime = DateTime.SpecifyKind(itemModel.EndTime, DateTimeKind.Local);
                            _model.BaseRate = itemModel.BaseRate;
                            _model.OverRateTimeDurationTypeId = itemModel.OverRateTimeDurationTypeId;
                            _model.OverRateTimeDurationValue = itemModel.OverRateTimeDurationValue;
                            _model.OverRate = itemModel.OverRate;

                            /// Change tracker Start
                            _objectsChangeTracker.StartTrack(_model);
                            // Returning here skips the add-new title and the second StartTrack
                            // call below.
                            return;
                        }
                    }
                }
                // Reached in add mode and also when an edit load finds nothing.
                ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateDetailScheduleActionView_AddNewScheduleTitle");

                /// Change tracker Start
                _objectsChangeTracker.StartTrack(_model);
            }

            #endregion
        }
        /// <summary>
        /// Returns true to allow leaving the page. While the tracker reports changes, the result of
        /// the unsaved-data message box decides instead.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            if (_objectsChangeTracker.HasChanges)
            {
                return Handlers.Alerts.AlertsManager.ShowUnsavedDataMessageBox();
            }
            return true;
        }
        #endregion
    }
    /// <summary>
    /// Multi-converter to compute Save button IsEnabled from both validation and dirty-state.
    /// Expects two bool inputs: [canSave, hasChanges].
    /// </summary>
    internal class RateSaveButtonEnabledMultiConverter : System.Windows.Data.IMultiValueConverter
    {
        /// <summary>
        /// Any input that is not a bool, such as an unset value while a binding is still resolving,
        /// counts as false. For example, [true, false] gives false and [true, true] gives true.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any count other than exactly two inputs disables the button rather than indexing out
            // of range.
            if (values.Length != 2)
            {
                return false;
            }

            var canSave = values[0] is bool b1 && b1;
            var hasChanges = values[1] is bool b2 && b2;

            return canSave && hasChanges;
        }

        /// <summary>
        /// The Save button binding is OneWay, so WPF never needs to convert back.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
