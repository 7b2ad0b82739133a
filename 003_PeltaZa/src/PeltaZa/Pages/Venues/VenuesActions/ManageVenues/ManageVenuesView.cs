/*
 * Builds the venue add and edit page in code on the inherited listed-page layout and binds it to a
 * ManageVenuesModel set as its DataContext. Name and description text boxes are added as labelled
 * rows. A save button goes in an extra grid row, and its enabled state combines the change
 * tracker's HasChanges with the model's Name. When navigation arrives, InitNavigation reads the
 * mode argument, sets the title, prepares the model for add or edit and starts change tracking. In
 * edit mode, tracking starts again when the asynchronous fetch raises ModelLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using MELNOTIX.Libs.Common;
using PeltaZa.BL;
using PeltaZa.BL.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using NavigationManagement = PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using PeltaZa.Pages.Venues.VenuesActions.ManageVenues;
using BRIRAREN.Libs.Protos;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Venues.VenuesActions.ManageVenues
{
    internal class ManageVenuesView : ListedPage<ManageVenuesModel>, NavigationManagement.INavigationPage
    {
        private ManageVenuesModel _manageVenuesModel;
        private Wpf.Ui.Controls.Button _saveButton;

        public ManageVenuesView()
        {
            _manageVenuesModel = new ManageVenuesModel();
            this.DataContext = _manageVenuesModel;

            // GetVenue returns before its fetch completes, so this handler starts tracking again
            // once the fetched Name and Description have been assigned.
            _manageVenuesModel.ModelLoaded += (_, _) =>
            {
                _objectsChangeTracker.StartTrack(_manageVenuesModel);
            };

            // The two labelled rows are queued before the inherited Init call, while the save
            // button, which adds its own grid row, is created after it.
            CreateName();
            CreateDescriptionField();
            Init();
            CreateSaveButton();
        }

        void CreateName()
        {
            var name = new Wpf.Ui.Controls.TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
                 
            };

            // The path resolves against the model set as DataContext; with the default TextBox
            // binding, Name updates when the box loses focus, so the save button's state follows
            // on focus change.
            name.SetBinding(System.Windows.Controls.TextBox.TextProperty, "Name");
            _listedRowElements.Add(new(MessagesRepository.Instance.Get("ManageVenuesView_Name"), name));
        }

        void CreateDescriptionField()
        {
            var description = new Wpf.Ui.Controls.TextBox
            {
                Width = 220,
                Height = 95,
                MinHeight= 95,
                VerticalAlignment = VerticalAlignment.Top,
                TextWrapping = TextWrapping.Wrap,
                AcceptsReturn = true
            };

            description.SetBinding(System.Windows.Controls.TextBox.TextProperty, "Description");
            // The 110-pixel row length gives the 95-pixel multi-line box room; the name row sets
            // no length of its own.
            _listedRowElements.Add(new(MessagesRepository.Instance.Get("ManageVenuesView_Description"), description) { DataGridLength = new GridLength(110, GridUnitType.Pixel) });
        }
        void CreateSaveButton()
        {
            _saveButton = new Wpf.Ui.Controls.Button
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save24, 24),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
            };

            // Clicks go straight to the model, which saves from its own fields and not from the
            // text boxes.
            _saveButton.Click += _manageVenuesModel.SaveClicked;

            // MultiBinding
            var multiBinding = new MultiBinding
            {
                Mode = BindingMode.OneWay,
                Converter = new SaveButtonEnabledConverter()
            };

            // HasChanges from ObjectsChangeTracker
            multiBinding.Bindings.Add(new System.Windows.Data.Binding("HasChanges")
            {
                Source = _objectsChangeTracker
            });

            // Name from Model
            multiBinding.Bindings.Add(new System.Windows.Data.Binding(nameof(ManageVenuesModel.Name))
            {
                Source = _manageVenuesModel
            });

            // Binding order matters: the converter reads HasChanges at index 0 and Name at index
            // 1, so the button is enabled only when the tracker reports changes and the name is
            // not blank.
            _saveButton.SetBinding(UIElement.IsEnabledProperty, multiBinding);

            _grid.Children.Add(_saveButton);
            // Додаємо рядок у Grid
            _grid.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(50)
            });

            // The row was just appended, so Count - 1 is its index; with three existing rows the
            // button lands in row 3, column 2.
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }

        #region INavigationPage implementation
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        /// <summary>
        /// Passes straight through to the model so LoadEditMode sees the same navigation arguments.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs
        {
            get
            {
                return _manageVenuesModel.AnotherArgs;
            }
            set
            {
                _manageVenuesModel.AnotherArgs = value;
            }
        }
        public void InitNavigation()
        {
            // A missing key gives a null Value, which fails the enum check below, leaving the
            // title unchanged and tracking unstarted.
            var editWindowMode = this.AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;

            if (editWindowMode is EnumEditWindowMode)
            {
                switch ((EnumEditWindowMode)editWindowMode)
                {
                    case EnumEditWindowMode.Edit:
                        {
                            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageVenuesView_ManageVenueTitle");
                            // LoadEditMode only starts the fetch, so tracking on the next line
                            // begins before the venue data arrives; the ModelLoaded handler starts
                            // it again afterwards.
                            _manageVenuesModel.LoadEditMode();
                            _objectsChangeTracker.StartTrack(_manageVenuesModel);
                            break;
                        }

                    case EnumEditWindowMode.Add:
                        {
                            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageVenuesView_AddNewVenueTitle");
                            // Description is set before tracking starts, so the clearing happens
                            // ahead of it.
                            _manageVenuesModel.LoadAddMode();
                            _objectsChangeTracker.StartTrack(_manageVenuesModel);
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
        }
        #endregion
    }
}
