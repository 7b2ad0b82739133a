using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;

using Wpf.Ui.Controls;

using MELNOTIX.Libs.Common.Utils;

using PeltaZa.BL.DTO.Common.Wrappers;
using PeltaZa.Handlers.Alerts;
using PeltaZa.BL.Repository;
using PeltaZa.Controls.Common;
using PeltaZa.Navigation.NavigationManagement;

using Button = Wpf.Ui.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Orientation = System.Windows.Controls.Orientation;

using TextBlock = Wpf.Ui.Controls.TextBlock;
using TextBox = Wpf.Ui.Controls.TextBox;
using Binding = System.Windows.Data.Binding;
using PeltaZa.BL.Enums;


namespace PeltaZa.Pages.GroupsRightsPage.ModalWindows.AddGroupModalWindow;


/// <summary>
/// View for user group management acting as a modal window.
/// Provides input fields for group name, user type (Master, Admin, or Operator), 
/// and actions to save or cancel.
/// </summary>
internal class AddGroupModalWindowView : Page, INavigationPage
{
    /// <summary>
    /// Owns the model; all bindings in this view resolve against it through DataContext.
    /// </summary>
    private readonly Grid _grid;
    private readonly AddGroupModalWindowModel _model;


    /// <summary>
    /// Kept on the model rather than the view, because the model sets the window title from this
    /// item after loading a group.
    /// </summary>
    public NavigationRouteItem ConnectedNavigationRouteItem
    {
        get => _model.ConnectedNavigationRouteItem;
        set => _model.ConnectedNavigationRouteItem = value;
    }

    /// <summary>
    /// Forwarded to the model, whose LoadEditMode reads the "id" entry from this list.
    /// </summary>
    public List<KeyValuePair<string, object>> AnotherArgs
    {
        get => _model.AnotherArgs;
        set => _model.AnotherArgs = value;
    }



    public AddGroupModalWindowView()
    {
        _model = new();
        // Binding paths below such as "UserGroup.Name" are relative to this DataContext, so they
        // read and write the model's UserGroup.
        DataContext = _model;
        _grid = new() { Margin = new Thickness(10, 10, 10, 0) };

        // Define row and column structure for the form
        _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });
        _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });
        _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });
        _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50, GridUnitType.Pixel) });
        _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
        _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(40, GridUnitType.Pixel) });
        _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
        // This replaces the margin from the initializer, so the effective margin is 20 left and 35
        // top.
        _grid.Margin = new Thickness(20, 35, 0, 0);

        CreateNameRow();
        CreateTypeRow();
        CreateButtonsRow();

        Content = _grid;
    }


    /// <summary>
    /// Builds the row containing the Group Name label and text input field.
    /// </summary>
    private void CreateNameRow()
    {
        TextBlock nameLabel = new()
        {
            Text = MessagesRepository.Instance.Get("AddGroupModalWindowView_Name")
        };

        TextBox nameInput = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };
        // TextBox.Text binds two-way by default and writes back when the box loses focus, so the
        // model holds the typed name only after focus leaves the box.
        nameInput.SetBinding(System.Windows.Controls.TextBox.TextProperty, "UserGroup.Name");

        _grid.Children.Add(nameLabel);
        _grid.Children.Add(nameInput);
        Grid.SetRow(nameLabel, 0);
        Grid.SetColumn(nameLabel, 0);
        Grid.SetRow(nameInput, 0);
        Grid.SetColumn(nameInput, 2);
    }

    /// <summary>
    /// Builds the row containing the User Type selector (Master, Admin, Operator).
    /// </summary>
    private void CreateTypeRow()
    {
        TextBlock typeLabel = new()
        {
            Text = MessagesRepository.Instance.Get("AddGroupModalWindowView_Type")
        };

        ComboBox typeComboBox = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        // SoftwareApp is left out of the choices. Each remaining value takes its label from the
        // message key "UserType_" plus the enum name, e.g. a value X reads "UserType_X", so every
        // listed value needs such a key.
        var comboBoxItems = EnumUtils.ToList<BRIRAREN.Libs.Sessions.EnumUserType>()
            .Where(e => !(e == BRIRAREN.Libs.Sessions.EnumUserType.SoftwareApp)) // Skip API user type
            .Select(e => new { Value = e, Display = MessagesRepository.Instance.Get($"UserType_{e}") })
            .ToList();

        typeComboBox.ItemsSource = comboBoxItems;
        typeComboBox.DisplayMemberPath = "Display";
        typeComboBox.SelectedValuePath = "Value";
        // With SelectedValuePath "Value", the selected item's enum value is written into
        // UserGroup.UserType.Value. A bound value that matches no item, such as SoftwareApp,
        // leaves the combo with no selection.
        typeComboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("UserGroup.UserType.Value"));

        _grid.Children.Add(typeLabel);
        _grid.Children.Add(typeComboBox);

        Grid.SetRow(typeLabel, 1);
        Grid.SetColumn(typeLabel, 0);
        Grid.SetRow(typeComboBox, 1);
        Grid.SetColumn(typeComboBox, 2);
    }

    /// <summary>
    /// Builds the row containing the Branch Text Block and Branch ComboBox, 
    /// with permissions set for Master users via TAG
    /// </summary>
    private void CreateBranchRow()
    {
        //TextBlock
        TextBlock typeLabel = new()
        {
            Text = "Branch"
        };
        typeLabel.Tag = new ElementTagDataModel()
        {
            AdminLevelPermission = BRIRAREN.Libs.Sessions.EnumUserType.SuperAdmin
        };

        //ComboBox
        ComboBox typeComboBox = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };
        typeComboBox.Tag = new ElementTagDataModel()
        {
            AdminLevelPermission = BRIRAREN.Libs.Sessions.EnumUserType.SuperAdmin
        };

        _grid.Children.Add(typeLabel);
        _grid.Children.Add(typeComboBox);

        Grid.SetRow(typeLabel, 2);
        Grid.SetColumn(typeLabel, 0);
        Grid.SetRow(typeComboBox, 2);
        Grid.SetColumn(typeComboBox, 2);
    }

    /// <summary>
    /// Builds the bottom row containing the Cancel and Save action buttons.
    /// </summary>
    private void CreateButtonsRow()
    {
        // With RightToLeft, the first child (Save) sits at the right edge and Cancel to its left.
        // Cancel's mirrored left margin becomes the 10-px gap between the two buttons.
        StackPanel stack = new()
        {
            Orientation = Orientation.Horizontal,
            FlowDirection = System.Windows.FlowDirection.RightToLeft
        };

        Button buttonSave = new() { Content = MessagesRepository.Instance.Get("AddGroupModalWindowView_Save") };
        Button buttonCancel = new()
        {
            Content = MessagesRepository.Instance.Get("AddGroupModalWindowView_Cancel"),
            Margin = new Thickness(10, 0, 0, 0)
        };

        buttonSave.Click += ButtonSave_Click;
        buttonCancel.Click += _model.CancelClicked;

        stack.Children.Add(buttonSave);
        stack.Children.Add(buttonCancel);

        _grid.Children.Add(stack);

        Grid.SetRow(stack, 3);
        Grid.SetColumn(stack, 2);
    }


    /// <summary>
    /// Invokes the model's manager function to persist the user group.
    /// </summary>
    private void ButtonSave_Click(object sender, RoutedEventArgs e)
    {
        // The returned task is not awaited. ManageUserGroup catches its own exceptions.
        _model.ManageUserGroup();
    }

    /// <summary>
    /// Intercepts navigation away from the window to warn about unsaved changes.
    /// </summary>
    public bool NavigatingAway(string destinationRoute)
    {
        // Returns true to let navigation proceed. Because of the short-circuit, the unsaved-data
        // prompt appears only when the tracker reports changes, and its answer then decides.
        return !_model._objectsChangeTracker.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
    }

    /// <summary>
    /// Initializes UI state based on the mode (Edit vs. View/New).
    /// </summary>
    public void InitNavigation()
    {
        // If the "EditWindowMode" key is absent, FirstOrDefault yields a default pair whose Value
        // is null, no case matches, and neither load method runs.
        var m = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode");
        switch (m.Value)
        {
            case EnumEditWindowMode.Edit:
                _model.LoadEditMode();
                break;
            case EnumEditWindowMode.View:
                ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("AddGroupModalWindowView_AddNewGroupTitle");
                _model.LoadViewMode();
                break;
        }
    }
}
