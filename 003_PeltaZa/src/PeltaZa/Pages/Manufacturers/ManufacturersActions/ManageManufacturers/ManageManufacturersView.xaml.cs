/*
 * Builds the manufacturer add/edit page on ListedPage: one labelled name text box bound to the
 * model's Name, followed by a save button in its own row. The constructor's order matters:
 * CreateName fills _listedRowElements, Init lays them out, and CreateSaveButton then appends a row
 * after the last field. The navigation args pass straight through to the model. InitNavigation
 * reads "EditWindowMode" to set the route title and put the model into add or edit mode.
 */
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Converters;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Wpf.Ui.Controls;
using ListViewItem = System.Windows.Controls.ListViewItem;
using TextBox = Wpf.Ui.Controls.TextBox;
using Button = Wpf.Ui.Controls.Button;
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.Manufacturers.ManufacturersActions.ManageManufacturers
{
    internal class ManageManufacturersView : ListedPage<ManageManufacturersModel>, INavigationPage
    {
        private ManageManufacturersModel _manageManufacturersModel;

        public ManageManufacturersView()
        {
            _manageManufacturersModel = new ManageManufacturersModel();

            // The Name binding created in CreateName resolves against this DataContext.
            DataContext = _manageManufacturersModel;

            CreateName();
            Init();
            // With the one name row already in the grid, the button's row is added second and gets
            // index 1.
            CreateSaveButton();
        }

        private void CreateName()
        {
            TextBox tb = new TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
            };

            Binding b = new Binding(nameof(ManageManufacturersModel.Name));
            tb.SetBinding(TextBox.TextProperty, b);

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageManufacturersView_Name"), tb));
        }

        private void CreateSaveButton()
        {
            Button okButton = new Button();
            // The click goes straight to the model, which saves and navigates back when the save
            // succeeds.
            okButton.Click += _manageManufacturersModel.SaveClicked;
            okButton.Content = MessagesRepository.Instance.Get("CommonSaveButton");
            okButton.Icon = new SymbolIcon(SymbolRegular.Save48, 24, false);
            okButton.Height = 35;
            okButton.HorizontalAlignment = HorizontalAlignment.Right;
            _grid.Children.Add(okButton);
            // This row is added directly to _grid and not through _listedRowElements, so Activated
            // is not raised for it.
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });
            Grid.SetRow(okButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(okButton, 2);
        }


        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

        /// <summary>
        /// Forwarded to the model so that the args set by navigation are the ones LoadEditMode
        /// reads.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs
        {
            get => _manageManufacturersModel.AnotherArgs;
            set => _manageManufacturersModel.AnotherArgs = value;
        }

        public void InitNavigation()
        {
            // A missing key gives a default pair with a null Value, so neither mode is loaded and
            // the title stays as it was.
            KeyValuePair<string, object> val = AnotherArgs
                .FirstOrDefault(x => x.Key == "EditWindowMode");

            object? objValue = val.Value;

            if (objValue is EnumEditWindowMode)
            {
                EnumEditWindowMode enumValue = (EnumEditWindowMode)objValue;
                // A mode other than Add or Edit falls through, leaving the title and the model
                // untouched.
                switch (enumValue)
                {
                    case EnumEditWindowMode.Add:
                        // ConnectedNavigationRouteItem must be set before InitNavigation runs, or
                        // this line throws.
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageManufacturersView_AddNewManufacturerTitle");
                        _manageManufacturersModel.LoadAddMode();
                        break;
                    case EnumEditWindowMode.Edit:
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageManufacturersView_EditManufacturerTitle");
                        _manageManufacturersModel.LoadEditMode();
                        break;
                }
            }
        }
    }
}
