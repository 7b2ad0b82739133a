/*
 * Builds a form page on ListedPage with one row holding a name TextBox bound through the model to
 * the request's Name, plus a save button whose enabled state follows the model's
 * IsSaveButtonEnabled and whose click calls the model's save. The navigation side supplies
 * ConnectedNavigationRouteItem and AnotherArgs. InitNavigation reads the edit mode from
 * AnotherArgs to set the page title; when editing, it also preloads the kit id and name and
 * records the initial name. It dereferences AnotherArgs, so it has to run after that list is
 * assigned.
 */
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Pages.ListedPages;
using PeltaZa.Navigation.NavigationManagement;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Wpf.Ui.Controls;
using TextBox = Wpf.Ui.Controls.TextBox;
using Button = Wpf.Ui.Controls.Button;

namespace PeltaZa.Pages.RentalKitPage.RentalKitActions
{
    // ManageRentalKitView.cs
    // This file defines the ManageRentalKitView class, which is responsible for managing the rental kit details UI.
    // It includes setting up the data context, creating UI elements for kit name and save button, and implementing navigation logic.  
    internal class ManageRentalKitView : ListedPage<UxManageRentalKitRequest>, INavigationPage
    {
        public ManageRentalKitModel manageRentalKitModel;

        // Constructor: initializes the model, sets the DataContext, and builds the name field, the page and the save button
        public ManageRentalKitView()
        {
            manageRentalKitModel = new ManageRentalKitModel();
            // Binding paths below are relative to this model: "uxManageRentalKitRequest.Name"
            // reaches the request's Name and "IsSaveButtonEnabled" reaches the model's computed
            // property.
            this.DataContext = manageRentalKitModel;
            CreateName();
            Init();
            CreateSaveButton();
        }

        private void CreateName()
        {
            TextBox kitName = new()
            {
                Width = 260,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            // TextBox.Text binds two-way by default and, under WPF's default trigger, writes back
            // when the box loses focus; that write makes the model re-raise IsSaveButtonEnabled.
            kitName.SetBinding(TextBox.TextProperty, new Binding("uxManageRentalKitRequest.Name"));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRentalKitView_Name"), kitName));
        }

        private void CreateSaveButton()
        {
            Button saveButton = new()
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save20),
                Height = 35,
                HorizontalAlignment = HorizontalAlignment.Right,
            };
            // Re-evaluated each time the model raises IsSaveButtonEnabled, which follows every
            // property change on the request.
            saveButton.SetBinding(IsEnabledProperty, new Binding("IsSaveButtonEnabled"));

            saveButton.Click += (_, _) =>
            {
                // SaveRentalKit is async void, so this handler returns at its first await and the
                // navigation back happens later, only on a successful response.
                manageRentalKitModel.SaveRentalKit();
            };

            _grid.Children.Add(saveButton);
            // A new row is appended and the button placed in it (Count - 1), so with three rows
            // already in _grid the button goes into row index 3, below everything added earlier.
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });
            Grid.SetRow(saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(saveButton, 2);
        }

        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }


        public void InitNavigation()
        {
            // When the key is absent FirstOrDefault yields a default pair with a null Value, the
            // type check fails, and neither the title nor the request changes.
            var editWindowModeObj = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;
            if (editWindowModeObj is EnumEditWindowMode editMode)
            {
                switch (editMode)
                {
                    // Add leaves the request at its defaults and InitialName empty, so saving
                    // enables once a name is typed.
                    case EnumEditWindowMode.Add:
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRentalKitView_AddNewKitTitle");
                        break;
                    case EnumEditWindowMode.Edit:
                        var rentalKitIdObj = AnotherArgs.FirstOrDefault(x => x.Key == "uxRentalKitId").Value;
                        // A missing or non-int id leaves RentalKitId at whatever value the request
                        // already had.
                        if (rentalKitIdObj is int rentalKitId)
                        {
                            manageRentalKitModel.uxManageRentalKitRequest.RentalKitId = rentalKitId;
                        }
                        var rentelKitName = AnotherArgs.FirstOrDefault(x => x.Key == "uxRentalKitName").Value as string;
                        if (rentelKitName is not null)
                        {
                            manageRentalKitModel.uxManageRentalKitRequest.Name = rentelKitName;
                        }
                        // Taken after the name is loaded, so Name equals InitialName and the save
                        // button starts disabled until the user edits the name.
                        manageRentalKitModel.InitialName = manageRentalKitModel.uxManageRentalKitRequest.Name;
                        ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRentalKitView_ManageKitTitle");
                        break;
                }
            }
        }
    }
}
