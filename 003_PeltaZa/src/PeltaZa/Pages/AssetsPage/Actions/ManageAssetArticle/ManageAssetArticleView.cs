/*
 * Builds the add and edit page for an asset article: an article text box and an IsManufacturer
 * check box, both bound by path to the uxAssetArticle member of ManageAssetArticleModel, which is
 * the DataContext. Rows are added before Init and the save button after it, so the button takes
 * the last grid row. InitNavigation picks add or edit mode from the "EditWindowMode" argument,
 * lets the model prepare uxAssetArticle, then starts change tracking on it. The tracked HasChanges
 * enables the save button and decides whether leaving asks about unsaved data.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBox = Wpf.Ui.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace PeltaZa.Pages.AssetsPage.Actions.ManageAssetArticle
{
    internal class ManageAssetArticleView : ListedPage<UxAssetArticle>, INavigationPage
    {
        private ManageAssetArticleModel _model;

        public NavigationRouteItem ConnectedNavigationRouteItem
        {
            get => _model.ConnectedNavigationRouteItem;
            set => _model.ConnectedNavigationRouteItem = value;
        }

        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> AnotherArgs
        {
            get => _model.AnotherArgs;
            set => _model.AnotherArgs = value;
        }

        public ManageAssetArticleView()
        {
            this._model = new ManageAssetArticleModel();
            DataContext = _model;
            CreateNameRow();
            CreateIsManufacturerRow();
            Init();
            CreateSaveButton();
        }

        private void CreateNameRow()
        {
            TextBox textBox = new TextBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // Bound by path, so the text box follows whatever object uxAssetArticle holds when the
            // binding is evaluated.
            textBox.SetBinding(TextBox.TextProperty, "uxAssetArticle.Article");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetArticleView_Article"), textBox));
        }

        private void CreateIsManufacturerRow()
        {
            CheckBox checkBox = new CheckBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // IsChecked binds two-way by default, so ticking the box writes IsManufacturer
            // straight back to the article.
            checkBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, "uxAssetArticle.IsManufacturer");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageAssetArticleView_IsManufacturer"), checkBox));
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

            // A false result leaves the page open with its edits; on success tracking stops before
            // navigating back.
            btn.Click += async (_, _) =>
            {
                if (await _model.SaveAsset().ConfigureAwait(true))
                {
                    StopChangeTracker();
                    GlobalNavigationManager.NavigateBack();
                }
            };

            // Enabled only while the tracker reports changes, so an untouched form cannot be
            // saved.
            btn.SetBinding(IsEnabledProperty, "HasChanges");

            _grid.Children.Add(btn);
            _grid.RowDefinitions.Add(new RowDefinition{Height = new GridLength(50)});
            // The row definition was just appended, so Count - 1 puts the button on the last row.
            Grid.SetRow(btn, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(btn, 2);
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // Returns true to allow leaving: at once when nothing changed, otherwise according to
            // the unsaved-data box.
            return !_model.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
        }

        public void InitNavigation()
        {
            // A missing key yields a default pair with a null Value, so the pattern fails and the
            // page stays untracked.
            var modeArg = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;

            if (modeArg is EnumEditWindowMode mode)
            {
                switch (mode)
                {
                    case EnumEditWindowMode.Edit:
                        // Each mode calls the model first so that InitChangeTracker receives the
                        // object uxAssetArticle holds after that call returns.
                        _model.LoadEditMode();
                        InitChangeTracker(_model.uxAssetArticle, _model._objectsChangeTracker_PropertyChanged);
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageAssetArticleView_ManageArticleTitle");
                        break;
                    case EnumEditWindowMode.Add:
                        _model.LoadAddMode();
                        InitChangeTracker(_model.uxAssetArticle, _model._objectsChangeTracker_PropertyChanged);
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageAssetArticleView_AddNewArticleTitle");
                        break;
                    // View mode sets no title and starts no tracking, so the save button stays
                    // disabled.
                    case EnumEditWindowMode.View:
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
