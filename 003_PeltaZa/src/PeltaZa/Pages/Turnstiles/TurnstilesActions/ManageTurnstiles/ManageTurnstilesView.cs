/*
 * Builds a turnstile form page on the ListedPage base, with a model as its DataContext. The
 * constructor queues rows for name, venue, three check boxes and device key, then calls Init.
 * After that it adds a venue switch button and a save button to the grid. InitNavigation reads the
 * edit mode from the navigation arguments and loads the model. Each ModelLoaded event starts the
 * change tracker on the model. The tracker's HasChanges, together with Name and VenueId, turns the
 * save button on or off, and it also decides whether NavigatingAway asks about unsaved data.
 */
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using NavigationManagement = PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.Protos.Common.Protos;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ComboBox = System.Windows.Controls.ComboBox;
using TextBox = System.Windows.Controls.TextBox;
using WpfUiButton = Wpf.Ui.Controls.Button;
using SymbolIcon = Wpf.Ui.Controls.SymbolIcon;
using SymbolRegular = Wpf.Ui.Controls.SymbolRegular;

namespace PeltaZa.Pages.Turnstiles.TurnstilesActions.ManageTurnstiles
{
    class ManageTurnstilesView : ListedPage<ManageTurnstilesModel>, NavigationManagement.INavigationPage
    {
        private readonly ManageTurnstilesModel _model;
        private WpfUiButton? _saveButton;
        private Controls.SwitchButton? _venueSwitchButton;
        /// <summary>
        /// -1 marks the row as not yet created; CreateVenueRow sets the real index before the
        /// constructor reads it.
        /// </summary>
        private int _venueRowIndex = -1;
        private int _deviceKeyRowIndex = -1;

        public ManageTurnstilesView()
        {
            _model = new ManageTurnstilesModel();
            DataContext = _model;
            // This subscribes before InitNavigation can load the model, so the tracker starts from
            // the loaded values.
            _model.ModelLoaded += (_, _) => _objectsChangeTracker.StartTrack(_model);

            // Rows are appended in call order, so Name gets index 0 and the venue row index 1.
            CreateTextField("Name", MessagesRepository.Instance.Get("ManageTurnstilesView_Name"));
            CreateVenueRow();
            CreateCheckBoxField("IsTwoWayAccess", MessagesRepository.Instance.Get("ManageTurnstilesView_IsTwoWayAccess"));
            CreateCheckBoxField("IsReversed", MessagesRepository.Instance.Get("ManageTurnstilesView_IsReversed"));
            CreateCheckBoxField("IsAllowed", MessagesRepository.Instance.Get("ManageTurnstilesView_IsAllowed"));
            CreateDeviceKeyRow();
            // A 5-pixel spacer column and an auto-sized column are added to give room for the
            // venue switch button placed in column 4.
            _grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(5) });
            _grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = System.Windows.GridLength.Auto });

            Init();

            // The venue switch button goes in the venue row's index as its grid row, beside the
            // read-only venue box.
            if (_venueRowIndex >= 0)
            {
                _venueSwitchButton = new Controls.SwitchButton(new SymbolIcon(SymbolRegular.AddCircle24), new SymbolIcon(SymbolRegular.DismissCircle24))
                {
                    VerticalAlignment = VerticalAlignment.Top
                };
                // The first state opens the venue search and the second state clears the venue.
                _venueSwitchButton.ClickedFirstState += VenueSearch_Clicked;
                _venueSwitchButton.ClickedSecondState += VenueClear_Clicked;
                _grid.Children.Add(_venueSwitchButton);
                Grid.SetRow(_venueSwitchButton, _venueRowIndex);
                Grid.SetColumn(_venueSwitchButton, 4);
            }

            CreateSaveButton();
        }

        private void CreateVenueRow()
        {
            // The box is read-only and disabled, so the venue can change only through the switch
            // button handlers.
            var tb = new TextBox
            {
                Width = 220,
                Height = 40,
                IsReadOnly = true,
                IsEnabled = false,
                VerticalAlignment = VerticalAlignment.Top
            };
            tb.SetBinding(TextBox.TextProperty, new Binding("VenueName") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageTurnstilesView_Venue"), tb));
            _venueRowIndex = _listedRowElements.Count - 1;
        }

        private void CreateDeviceKeyRow()
        {
            // The device key is shown but cannot be edited in this view; it comes only from the
            // loaded turnstile.
            var tb = new TextBox
            {
                Width = 220,
                Height = 40,
                IsReadOnly = true,
                IsEnabled = false,
                VerticalAlignment = VerticalAlignment.Top
            };
            tb.SetBinding(TextBox.TextProperty, new Binding("DeviceKey") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageTurnstilesView_DeviceKey"), tb));
            _deviceKeyRowIndex = _listedRowElements.Count - 1;
        }

        private void VenueSearch_Clicked(object? sender, EventArgs? e)
        {
            UxLiteSearchItem? result = LiteSearchModalController.ShowLightSearchWindowDialog<UxLiteSearchItem>(
                EnumSearchType.Venues,
                EnumField.VenueName
            );
            if (result == null)
            {
                // A cancelled search puts the switch back to its first state so it offers search
                // again rather than clear.
                _venueSwitchButton?.SetFirstState();
                return;
            }
            // Setting VenueId raises IsVenueValid and IsFormValid; the name is only for display.
            _model.VenueId = result.Id;
            _model.VenueName = result.Result;
        }

        private void VenueClear_Clicked(object? sender, EventArgs? e)
        {
            _model.VenueId = 0;
            _model.VenueName = string.Empty;
        }

        private void CreateTextField(string propertyName, string label)
        {
            var tb = new TextBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            tb.SetBinding(TextBox.TextProperty, new Binding(propertyName) { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(label, tb));
        }

        private void CreateCheckBoxField(string propertyName, string label)
        {
            var cb = new CheckBox { Width = 220, Height = 40, VerticalAlignment = VerticalAlignment.Top };
            cb.SetBinding(CheckBox.IsCheckedProperty,
                new Binding(propertyName) { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(label, cb));
        }

        private void CreateSaveButton()
        {
            _saveButton = new()
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save24),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right
            };

            // The converter gets HasChanges from the tracker, then Name and VenueId from the
            // DataContext model, in that order, and runs again whenever any of them changes.
            var multiBinding = new MultiBinding { Converter = new SaveTurnstileEnabledConverter() };
            multiBinding.Bindings.Add(new Binding("HasChanges") { Source = _objectsChangeTracker });
            multiBinding.Bindings.Add(new Binding("Name"));
            multiBinding.Bindings.Add(new Binding("VenueId"));
            _saveButton.SetBinding(IsEnabledProperty, multiBinding);
            // The click goes straight to the model, which checks IsFormValid again before saving.
            _saveButton.Click += _model.SaveClicked;

            _grid.Children.Add(_saveButton);
            // A new 50-pixel row is appended after the form rows, and the button goes in that last
            // row.
            _grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = new System.Windows.GridLength(50) });
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
        /// <summary>
        /// This forwards to the model so that the arguments set by navigation reach LoadEditMode.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get => _model.AnotherArgs; set => _model.AnotherArgs = value; }

        public void InitNavigation()
        {
            // A missing key or a value that is not an EnumEditWindowMode loads nothing and sets no
            // title, so the change tracker never starts.
            object? mode = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;
            if (mode is EnumEditWindowMode editWindowMode)
            {
                switch (editWindowMode)
                {
                    case EnumEditWindowMode.Edit:
                        _model.LoadEditMode();
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageTurnstilesView_ManageTurnstileTitle");
                        break;
                    case EnumEditWindowMode.Add:
                        _model.LoadAddMode();
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageTurnstilesView_AddNewTurnstileTitle");
                        break;
                }
            }
        }

        public void NavigatedBack() { }
        /// <summary>
        /// Leaving is allowed with no tracked changes; otherwise the result of the unsaved-data
        /// prompt decides.
        /// </summary>
        public bool NavigatingAway(string? destinationRoute) => !_objectsChangeTracker.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();

        public class SaveTurnstileEnabledConverter : IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                // With fewer than three values there is nothing to judge, so the button stays
                // disabled.
                if (values.Length < 3)
                {
                    return false;
                }
                // For example, values {true, "Gate", 5} give true, while {true, "Gate", 0} or a
                // non-bool first value give false.
                bool hasChanges = values[0] is bool b && b;
                bool nameValid = !string.IsNullOrWhiteSpace(values[1]?.ToString());
                bool venueValid = values[2] is int v && v != 0;
                return hasChanges && nameValid && venueValid;
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
                => throw new NotSupportedException();
        }
    }
}
