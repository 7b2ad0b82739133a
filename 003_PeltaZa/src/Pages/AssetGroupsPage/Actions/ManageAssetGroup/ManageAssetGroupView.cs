/*
 * A listed page for adding or renaming an asset group. The constructor makes a
 * ManageAssetGroupModel its DataContext, adds a name text box row, calls the base Init and then
 * appends a save button row directly to _grid. The navigation properties pass straight through to
 * the model. When navigation arrives, InitNavigation reads the EditWindowMode argument, sets the
 * page title and, in edit mode, copies the id and name arguments into the model; setting the
 * model's Name refreshes the bound text box.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Pages.ListedPages;
using PeltaZa.Navigation.NavigationManagement;

using Wpf.Ui.Controls;
using TextBox = Wpf.Ui.Controls.TextBox;
using System.Collections.Generic;
using System.Linq;

namespace PeltaZa.Pages.AssetGroupsPage.Actions.ManageAssetGroup
{
    internal class ManageAssetGroupView : ListedPage<string>, INavigationPage
    {
        private ManageAssetGroupModel _model;
        public NavigationRouteItem ConnectedNavigationRouteItem
        {
            get { return _model.ConnectedNavigationRouteItem; }
            set { _model.ConnectedNavigationRouteItem = value; }
        }
        public List<KeyValuePair<string, object>>? AnotherArgs
        {
            get { return _model.AnotherArgs; }
            set { _model.AnotherArgs = value; }
        }
        public ManageAssetGroupView()
        {
            _model = new ManageAssetGroupModel();
            DataContext = _model;
            CreateName();
            // The name row is already in _listedRowElements when Init runs; the save button is
            // added afterwards, straight into _grid.
            Init();
            CreateSaveButton();

        }
        private void CreateName()
        {
            var textBox = new TextBox { Width = 220,Height = 40, VerticalAlignment = System.Windows.VerticalAlignment.Top };
            textBox.SetBinding(TextBox.TextProperty, "Name");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetGroupView_Name"), textBox));
        }
        public void InitNavigation()
        {
            // AnotherArgs must be non-null here. A missing key yields a default pair with a null
            // Value, so the pattern match fails and the title is left unchanged.
            var editWindowMode = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode");
            if (editWindowMode.Value is EnumEditWindowMode mode)
            {
                switch (mode)
                {
                    case EnumEditWindowMode.Add:
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageAssetGroupView_AddNewGroupTitle");
                        break;
                    case EnumEditWindowMode.Edit:
                        // The arguments are copied before the title is set, so the model already
                        // holds the id and name by the time the title changes.
                        LoadEditMode();
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageAssetGroupView_ManageGroupTitle");
                        break;
                }
            }
        }
        private void CreateSaveButton()
        {
            var button = new Button();
            button.Content = MessagesRepository.Instance.Get("CommonSaveButton");
            button.Icon = new SymbolIcon(SymbolRegular.Save24, 24);
            button.Height = 35;
            button.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            button.Click += _model.SaveClicked;
            _grid.Children.Add(button);
            // A new 50-pixel row is appended and Count - 1 places the button in it, so the button
            // always lands below every existing row.
            _grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition { Height = new System.Windows.GridLength(50) });
            System.Windows.Controls.Grid.SetRow(button, _grid.RowDefinitions.Count - 1);
            System.Windows.Controls.Grid.SetColumn(button, 2);
        }
        private async void LoadEditMode()
        {
            // Only a boxed int matches; any other value type under "id" leaves the model's id at
            // 0, and the save then sends 0 as the group id.
            if (AnotherArgs.FirstOrDefault(x => x.Key == "id").Value is int id)
            {
                _model.id = id;
            }
            if(AnotherArgs.FirstOrDefault(x => x.Key == "uxAssetGroup_name").Value is string name)
            {
                _model.Name = name;
            }
        }
    }
}
