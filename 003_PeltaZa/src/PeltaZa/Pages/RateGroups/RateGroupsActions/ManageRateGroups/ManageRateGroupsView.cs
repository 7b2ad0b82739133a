/*
 * Builds the rate group add/edit page on top of ListedPage: one labelled text box bound to the
 * model's Name and a save button in column 2 of an extra grid row. The button is enabled only when
 * the change tracker reports changes and the name is non-blank, combined by
 * SaveButtonEnabledConverter. Navigation hands AnotherArgs straight to the model, and
 * InitNavigation uses "EditWindowMode" to set the route title, load the model and start tracking.
 * In edit mode the load finishes later, so StartTrack is called again when the model raises
 * ModelLoaded.
 */
using PeltaZa.Pages.ListedPages;
using PeltaZa.BL.Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;
using System.Windows;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Attributes;
using PeltaZa.Navigation.NavigationManagement;
using Button = Wpf.Ui.Controls.Button;
using TextBox = Wpf.Ui.Controls.TextBox;


namespace PeltaZa.Pages.RateGroups.RateGroupsActions.ManageRateGroups
{
    // == View == //
    class ManageRateGroupsView : ListedPage<ManageRateGroupsModel>, INavigationPage
    {
        private ManageRateGroupsModel _manageRateGroupsModel;
        private Button _saveButton;

        /// <summary>
        /// Order matters: the model becomes DataContext before CreateName so the string binding
        /// path resolves, the name row is queued before Init, and the save button is added to _grid
        /// after Init.
        /// </summary>
        public ManageRateGroupsView()
        {
            _manageRateGroupsModel = new ManageRateGroupsModel();
            DataContext = _manageRateGroupsModel;

            // Subscribed before any load starts, so the handler is in place when GetRateGroup
            // raises ModelLoaded.
            _manageRateGroupsModel.ModelLoaded += (_, _) =>
            {
                _objectsChangeTracker.StartTrack(_manageRateGroupsModel);
            };

            CreateName();

            Init();

            CreateSaveButton();
        }
        private void CreateName()
        {
            var tb = new TextBox
            {
                Width = 220,
                Height = 40
            };
            // The path "Name" is resolved against DataContext, the model; TextBox.Text binds
            // two-way by default in WPF, so typing reaches the Name setter.
            tb.SetBinding(TextBox.TextProperty, nameof(_manageRateGroupsModel.Name));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateGroupsView_Name"), tb));
        }
        private void CreateSaveButton()
        {
            // The extra grid row is 15 taller than the button, so 50.
            const double saveButtonHeight = 35;

            _saveButton = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save24, 24, false),
                Height = saveButtonHeight,
                HorizontalAlignment = HorizontalAlignment.Right
            };
            _saveButton.Click += _manageRateGroupsModel.SaveClicked;

            // Values reach the converter in the order added: HasChanges at index 0, Name at index
            // 1.
            var enabledMultiBinding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = new SaveButtonEnabledConverter()
            };
            // Source is set explicitly because the tracker is not the DataContext.
            enabledMultiBinding.Bindings.Add(new Binding(nameof(_objectsChangeTracker.HasChanges))
            {
                Source = _objectsChangeTracker
            });
            enabledMultiBinding.Bindings.Add(new Binding(nameof(_manageRateGroupsModel.Name))
            {
                Source = _manageRateGroupsModel
            });
            _saveButton.SetBinding(IsEnabledProperty, enabledMultiBinding);

            _grid.Children.Add(_saveButton);
            // Appends a row and places the button in it via Count - 1, after whatever rows already
            // exist.
            _grid.RowDefinitions.Add(new RowDefinition()
            {
                Height = new(saveButtonHeight + 15)
            });
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        #region Navigation

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        /// <summary>
        /// Stored only on the model; must be set before InitNavigation, which reads it without a
        /// null check.
        /// </summary>
        public List<KeyValuePair<string, object>>? AnotherArgs
        {
            get => _manageRateGroupsModel.AnotherArgs; set
            {
                _manageRateGroupsModel.AnotherArgs = value;
            }
        }

        public void InitNavigation()
        {
            // A missing key gives a null Value, so neither branch runs and the title is left
            // unchanged.
            var editWindowMode = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;
            if (editWindowMode is EnumEditWindowMode mode)
            {
                switch (mode)
                {
                    case EnumEditWindowMode.Add:
                        {
                            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateGroupsView_AddNewRateGroupTitle");
                            _manageRateGroupsModel.LoadAddMode();
                            // Add mode loads nothing, so tracking can start at once on the default
                            // values.
                            _objectsChangeTracker.StartTrack(_manageRateGroupsModel);
                            return;
                        }
                    case EnumEditWindowMode.Edit:
                        {
                            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateGroupsView_ManageRateGroupTitle");
                            // LoadEditMode returns before its async fetch completes, so this
                            // StartTrack sees the pre-load state and the ModelLoaded handler
                            // starts tracking again afterwards.
                            _manageRateGroupsModel.LoadEditMode();
                            _objectsChangeTracker.StartTrack(_manageRateGroupsModel);
                            return;
                        };
                }
            }
        }

        public void NavigatedBack()
        {

        }

        public bool NavigatingAway(string destinationRoute)
        {
            return true;
        }
        #endregion
    }

    // == Converter == //
    public class SaveButtonEnabledConverter : IMultiValueConverter
    {
        /// <summary>
        /// Any value count other than two disables the button; a non-bool first value counts as no
        /// changes. HasChanges true with name " " gives false; true with "A" gives true.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length != 2)
                return false;

            bool hasChanges = values[0] is bool b && b;
            string? rateGroupName = values[1] as string;

            return hasChanges && !string.IsNullOrWhiteSpace(rateGroupName);
        }

        /// <summary>
        /// The binding is one-way, so converting back is never needed.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
