/*
 * Builds the holiday add/edit page on the ListedPage base: a name box and two date-time pickers
 * bound to ManageHolidaysModel, plus a save button. The button's enabled state combines the change
 * tracker's HasChanges with a nonblank name. Navigation sets AnotherArgs, which are stored on the
 * model, then InitNavigation reads the mode, sets the page title, loads the model and starts
 * change tracking. In edit mode StartTrack is called again when the model raises ModelLoaded,
 * after the fetched values are assigned. SaveButtonEnabledConverter turns the two bound values
 * into the button's IsEnabled.
 */
using PeltaZa.BL.DTO.Admission.Holidays;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.Admission.Holidays;
using PeltaZa.BL.Repository;
using PeltaZa.Converters;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using Microsoft.Extensions.DependencyInjection;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.Windows.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Holidays.HolidaysActions.ManageHolidays
{
    internal class ManageHolidaysView : ListedPage<ManageHolidaysModel>, INavigationPage
    {
        #region Fields
        ManageHolidaysModel _manageHolidaysModel;
        Wpf.Ui.Controls.Button _saveButton;
        #endregion

        #region Properties

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        /// <summary>
        /// Forwards to the model, so the model must exist before navigation sets this; the
        /// constructor creates it first.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get => _manageHolidaysModel.AnotherArgs; set => _manageHolidaysModel.AnotherArgs = value; }
        #endregion

        #region Constructor
        public ManageHolidaysView() : base()
        {
            _manageHolidaysModel = new ManageHolidaysModel();
            DataContext = _manageHolidaysModel;
            // Edit mode loads asynchronously, so tracking is started again here once the fetched
            // values are in the model.
            _manageHolidaysModel.ModelLoaded += (_, _) => _objectsChangeTracker.StartTrack(_manageHolidaysModel);
            // The input rows are queued before Init, and the save button comes after it, appending
            // its own row to _grid from the row count at that time.
            CreateName();
            CreateDateFields();
            Init();
            CreateSaveButton();
        }
        #endregion

        #region UI Elements
        void CreateName()
        {
            Wpf.Ui.Controls.TextBox nameTextBox = new Wpf.Ui.Controls.TextBox { Width = 260, Height = 40 };

            // Binds by path against the DataContext set in the constructor; a TextBox's Text
            // binding updates on lost focus by default, so Name and the save button change then.
            nameTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, nameof(ManageHolidaysModel.Name));

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageHolidaysView_Name"), nameTextBox));
        }


        void CreateDateFields()
        {
            // Pattern None with CustomPattern shows day.month.year and 24-hour time, the same
            // format the holidays grid uses.
            DateTimeEdit beginTimeEdit = new DateTimeEdit { Width = 260, Height = 40, Padding = new Thickness(5, 0, 2.5, 0), Pattern = DateTimePattern.None, CustomPattern = "dd.MM.yyyy HH:mm:ss" };
            beginTimeEdit.SetBinding(DateTimeEdit.DateTimeProperty, nameof(ManageHolidaysModel.BeginTime));
            SfThemesController.AddThemedElement(beginTimeEdit);
            // The begin row is added before its border and background are set, while the end
            // picker is styled first and added after; both end up with the same look.
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageHolidaysView_BeginDate"), beginTimeEdit));
            beginTimeEdit.BorderThickness = new Thickness(1);
            beginTimeEdit.BorderBrush = ThemeModeController.GetCurrentThemeStrokeBrush();
            beginTimeEdit.FocusedBorderBrush = Brushes.Red;
            beginTimeEdit.Background = ThemeModeController.GetCurrentThemeCardBackgroundBrush();

            DateTimeEdit endTimeEdit = new DateTimeEdit { Width = 260, Height = 40, Padding = new Thickness(5, 0, 2.5, 0), Pattern = DateTimePattern.None, CustomPattern = "dd.MM.yyyy HH:mm:ss" };
            endTimeEdit.SetBinding(DateTimeEdit.DateTimeProperty, nameof(ManageHolidaysModel.EndTime));
            SfThemesController.AddThemedElement(endTimeEdit);
            endTimeEdit.BorderThickness = new Thickness(1);
            endTimeEdit.BorderBrush = ThemeModeController.GetCurrentThemeStrokeBrush();
            endTimeEdit.FocusedBorderBrush = Brushes.Red;
            endTimeEdit.Background = ThemeModeController.GetCurrentThemeCardBackgroundBrush();

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageHolidaysView_EndDate"), endTimeEdit));
        }


        void CreateSaveButton()
        {
            _saveButton = new Wpf.Ui.Controls.Button
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save24, 24),
                Height = 35,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };
            // The click goes straight to the model, which checks IsFormValid again, so the date
            // range is checked there although this binding ignores it.
            _saveButton.Click += _manageHolidaysModel.SaveClicked;
            MultiBinding binding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = new SaveButtonEnabledConverter()
            };

            // nameof on the open generic type gives just "HasChanges", the path read from the
            // tracker instance.
            binding.Bindings.Add(new Binding(nameof(PeltaZa.BL.Common.ObjectsChangeTracker<>.HasChanges))
            {
                Source = _objectsChangeTracker
            });

            binding.Bindings.Add(new Binding(nameof(ManageHolidaysModel.Name))
            {
                Source = _manageHolidaysModel
            });

            // One-way only; the converter receives [HasChanges, Name] in the order the bindings
            // were added.
            _saveButton.SetBinding(IsEnabledProperty, binding);
            _grid.Children.Add(_saveButton);
            // A fixed 50-pixel row is appended, and Count - 1 places the button in that last row,
            // in the third column.
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            System.Windows.Controls.Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            System.Windows.Controls.Grid.SetColumn(_saveButton, 2);
        }
        #endregion

        #region Navigation
        public void InitNavigation()
        {
            // A missing key gives a default pair with a null Value, so the pattern match fails and
            // nothing is initialised.
            var editWindowModeKvp = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode");
            object value = editWindowModeKvp.Value;

            if (value is EnumEditWindowMode enumEditWindowMode)
            {
                switch (enumEditWindowMode)
                {
                    // View mode sets no title, loads nothing and starts no tracking.
                    case EnumEditWindowMode.View:
                        break;

                    case EnumEditWindowMode.Add:
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageHolidaysView_AddNewHolidayTitle");
                        _manageHolidaysModel.LoadAddMode();
                        _objectsChangeTracker.StartTrack(_manageHolidaysModel);
                        break;

                    case EnumEditWindowMode.Edit:
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageHolidaysView_ManageHolidayTitle");
                        // LoadEditMode returns before the fetch finishes, so tracking starts here
                        // on the empty values and starts again on ModelLoaded.
                        _manageHolidaysModel.LoadEditMode();
                        _objectsChangeTracker.StartTrack(_manageHolidaysModel);
                        break;
                }
            }
        }
        #endregion
    }

    public class SaveButtonEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any other number of inputs disables the button.
            if (values.Length != 2) return false;

            // A first value that is not a bool, such as an unset binding value, counts as no
            // changes.
            bool hasChanges = values[0] is bool b1 && b1;
            string name = values[1] as string;

            return hasChanges && !string.IsNullOrWhiteSpace(name);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
            => throw new NotSupportedException();
    }
}
