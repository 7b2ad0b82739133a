/*
 * Builds the asset add and edit page in code: each Create*Row method makes a control, binds it by
 * path to ManageAssetModel, which is the DataContext, and adds it with a localized label to
 * _listedRowElements. The constructor adds all rows, then calls Init, then adds the save button.
 * InitNavigation reads the edit mode from AnotherArgs and either starts change tracking on the
 * empty asset or loads an existing one first. The model's HasChanges drives both the save button's
 * enabled state and whether leaving the page asks about unsaved data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using TextBox = Wpf.Ui.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using BRIRAREN.Libs.BookKeeping;
using MELNOTIX.Libs.Common.Utils;

namespace PeltaZa.Pages.AssetsPage.Actions.ManageAsset
{
    internal class ManageAssetView : ListedPage<UxAsset>, INavigationPage
    {
        private ManageAssetModel _model;
        private SwitchButton switchButton;

        public NavigationRouteItem? ConnectedNavigationRouteItem
        {
            get => _model.ConnectedNavigationRouteItem;
            set => _model.ConnectedNavigationRouteItem = value;
        }

        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> AnotherArgs
        {
            get => _model.AnotherArgs;
            set => _model.AnotherArgs = value;
        }

        /// <summary>
        /// Rows go into _listedRowElements in the order called here, with manufacturer seventh. The
        /// save button is created after Init, so its row definition is appended last.
        /// </summary>
        public ManageAssetView()
        {
            _model = new ManageAssetModel();
            DataContext = _model;

            CreateNameRow();
            CreateDescriptionRow();
            CreateExpirationRow();
            CreateBasisTypeRow();
            CreateUnitTypeRow();
            CreateAmountRow();
            CreateManufacturerRow();

            Init();
            CreateSaveButton();

            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
        }

        private void CreateNameRow()
        {
            TextBox textBox = new TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            textBox.SetBinding(TextBox.TextProperty, "CurrentAsset.Name");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_Name"), textBox));
        }

        private void CreateDescriptionRow()
        {
            TextBox textBox = new TextBox
            {
                Width = 220,
                Height = 95,
                MinHeight = 95,
                VerticalAlignment = VerticalAlignment.Top,
                TextWrapping = TextWrapping.Wrap,
                AcceptsReturn = true
            };

            textBox.SetBinding(TextBox.TextProperty, "CurrentAsset.Description");
            // The description box wraps and accepts Enter, and it is the only row given its own
            // DataGridLength, star-sized at 110.
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_Description"), textBox) { DataGridLength = new GridLength(110, GridUnitType.Star) } );
        }

        private void CreateAmountRow()
        {
            NumberBox numberBox = new NumberBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            numberBox.Icon = new Wpf.Ui.Controls.SymbolIcon()
            {
                Symbol = SymbolRegular.Clock48,
                FontSize = 20
            };

            // Whole numbers only; the model's ValueChanged handler turns negative or cleared
            // values into 0.
            numberBox.MaxDecimalPlaces = 0;
            numberBox.ValueChanged += _model.NumberBox_ValueChanged;
            numberBox.SetBinding(NumberBox.ValueProperty, "CurrentAsset.AmountInPackage");
            // The box is enabled only while CurrentAsset.UnitType matches Package; the parameter
            // is passed as the enum name string.
            numberBox.SetBinding(IsEnabledProperty, new Binding("CurrentAsset.UnitType")
            {
                Converter = new EnumToBoolConverter(),
                ConverterParameter = EnumAssetUnitType.Package.ToString()
            });

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_AmountInPackage"), numberBox));
        }

        private void CreateExpirationRow()
        {
            NumberBox numberBox = new NumberBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Unlike the amount row, this binding goes through DoubleToIntConverter.
            numberBox.SetBinding(NumberBox.ValueProperty, new Binding("CurrentAsset.ExpirationInDays"){ Converter = new DoubleToIntConverter() });
            numberBox.MaxDecimalPlaces = 0;
            numberBox.ValueChanged += _model.NumberBox_ValueChanged;
            numberBox.Icon = new Wpf.Ui.Controls.SymbolIcon()
            {
                Symbol = SymbolRegular.Clock48,
                FontSize = 20
            };

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_ExpirationDays"), numberBox));
        }

        private void CreateUnitTypeRow()
        {
            ComboBox comboBox = new ComboBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Each enum value becomes an item with Value and a localized Display, looked up under
            // "AssetUnitType_" plus the value name, e.g. "AssetUnitType_Package".
            // SelectedValuePath makes the binding write the enum value itself, not the item, to
            // CurrentAsset.UnitType.
            var costUnitTypeList = EnumUtils.ToList<EnumAssetUnitType>().Select(enumValue => new
            {
                Value = enumValue,
                Display = MessagesRepository.Instance.Get($"AssetUnitType_{enumValue}")
            }).ToList();

            comboBox.ItemsSource = costUnitTypeList;
            comboBox.DisplayMemberPath = "Display";
            comboBox.SelectedValuePath = "Value";
            comboBox.SetBinding(Selector.SelectedValueProperty, "CurrentAsset.UnitType");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_UnitType"), comboBox));
        }

        private void CreateBasisTypeRow()
        {
            ComboBox comboBox = new ComboBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Same pattern as the unit type list, with keys of the form "CostBasisType_" plus the
            // value name.
            var costBasisList = EnumUtils.ToList<EnumCostBasisType>().Select(enumValue => new
            {
                Value = enumValue,
                Display = MessagesRepository.Instance.Get($"CostBasisType_{enumValue}")
            }).ToList();

            comboBox.ItemsSource = costBasisList;
            comboBox.DisplayMemberPath = "Display";
            comboBox.SelectedValuePath = "Value";
            comboBox.SetBinding(Selector.SelectedValueProperty, "CurrentAsset.CostBasisType");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_CostBasisType"), comboBox));
        }

        private void CreateManufacturerRow()
        {
            // Disabled, so the manufacturer changes only through the switch button, which sets
            // both its name and its id.
            TextBox textBox = new TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                IsEnabled = false,
            };

            textBox.SetBinding(TextBox.TextProperty, "CurrentAsset.ManufacturerName");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetView_Manufacturer"), textBox));

            // The first state shows the add icon and opens the manufacturer search; the second
            // shows the dismiss icon and clears the manufacturer.
            switchButton = new SwitchButton(new SymbolIcon()
            {
                Symbol = SymbolRegular.AddCircle48,
                FontSize = 24,
            },
            new SymbolIcon()
            {
                Symbol = SymbolRegular.DismissCircle48,
                FontSize = 24,
            })
            {
                VerticalAlignment = VerticalAlignment.Top
            };

            switchButton.ClickedFirstState += _model.SearchManufacturerButton_Clicked;
            switchButton.ClickedSecondState += _model.IconicButton_ClickedSecondState;

            _grid.Children.Add(switchButton);
            // The model needs this reference to put the switch back in its first state when the
            // search is cancelled.
            _model.switchButton = switchButton;
            // Fixed cell: row 6 has to stay in step with where the manufacturer row ends up, so
            // changing the rows in the constructor means checking this value.
            Grid.SetRow(switchButton, 6);
            Grid.SetColumn(switchButton, 4);
        }

        private void CreateSaveButton()
        {
            Button btn = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon { Symbol = SymbolRegular.Save48, FontSize = 24 },
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right
            };

            // On a failed save nothing happens and the page stays open with its edits; on success
            // tracking stops before navigating back.
            btn.Click += async (_, _) =>
            {
                if (await _model.SaveAsset().ConfigureAwait(true))
                {
                    StopChangeTracker();
                    GlobalNavigationManager.NavigateBack();
                }
            };

            // Enabled only while the change tracker reports changes, so an untouched form cannot
            // be saved.
            btn.SetBinding(IsEnabledProperty, "HasChanges");

            _grid.Children.Add(btn);
            _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            // The row definition was just appended, so Count - 1 places the button on the last
            // row.
            Grid.SetRow(btn, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(btn, 2);
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // Returns true to allow leaving: at once when nothing changed, otherwise according to
            // the user's answer in the unsaved-data box.
            return !_model.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
        }

        public void InitNavigation()
        {
            // A missing key yields a default pair whose Value is null, so the pattern below fails
            // and nothing is set up; a value of any other type is ignored the same way.
            var modeArg = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;

            if (modeArg is EnumEditWindowMode mode)
            {
                switch (mode)
                {
                    case EnumEditWindowMode.Edit:
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageAssetView_ManageAssetTitle");
                        // LoadEditMode is async void and not awaited, so InitNavigation returns
                        // before the asset arrives, and change tracking starts only once loading
                        // finishes.
                        LoadEditMode();
                        break;
                    case EnumEditWindowMode.Add:
                        // In add mode the tracker watches the empty UxAsset created with the
                        // model, so any edit enables saving.
                        InitChangeTracker(_model.CurrentAsset, _model._objectsChangeTracker_PropertyChanged);
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageAssetView_AddNewAssetTitle");
                        break;
                    case EnumEditWindowMode.View:
                        // View mode sets up nothing: no title, no loading, no tracking.
                        break;
                    default:
                        break;
                }
            }
        }

        private async void LoadEditMode()
        {
            // The id must be a boxed int; any other type or a missing key leaves the page empty
            // and untracked.
            var idArg = AnotherArgs.FirstOrDefault(x => x.Key == "id").Value;

            if (idArg is int id)
            {
                // ConfigureAwait(false) lets the rest of this method run off the UI thread, which
                // is why the switch button is updated through the dispatcher below.
                UxAsset currentAsset = await _model.GetAsset(id).ConfigureAwait(false);
                // With no asset found, tracking never starts, so HasChanges stays false and saving
                // stays disabled.
                if (currentAsset == null)
                {
                    return;
                }
                // GetAsset has already made this object CurrentAsset, so the form's bindings and
                // the tracker watch the same instance.
                InitChangeTracker(currentAsset, _model._objectsChangeTracker_PropertyChanged);
                // A non-zero ManufacturerId means one is set; the second state shows the dismiss
                // icon so the next click clears it.
                if (currentAsset.ManufacturerId != 0)
                {
                    Application.Current.Dispatcher.Invoke(() => { switchButton.SetSecondState(); });
                }
            }
        }
    }
}
