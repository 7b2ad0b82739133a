/*
 * Form page for a single supplier, built on ListedPage with a labelled name box bound to
 * ManageSupplierModel. A save button is placed in a new last grid row. After navigation,
 * InitNavigation reads "EditWindowMode" from the route arguments to set the title. In Edit mode it
 * also has the model load the supplier.
 */
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;
using TextBox = Wpf.Ui.Controls.TextBox;

namespace PeltaZa.Pages.Suppliers.Actions.ManageSupplier;

/// <summary>
/// AnotherArgs is stored on the model, not the view, so the model can read the route arguments
/// itself.
/// </summary>
internal class ManageSupplierView : ListedPage<ManageSupplierModel>, INavigationPage
{
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>> AnotherArgs { get => _model.AnotherArgs; set => _model.AnotherArgs = value; }

    private ManageSupplierModel _model;

    /// <summary>
    /// The model is assigned as DataContext before CreateName adds the bound text box.
    /// CreateSaveButton runs after Init, so its new row is appended after whatever rows exist by
    /// then.
    /// </summary>
    public ManageSupplierView() : base()
    {
        _model = new ManageSupplierModel();
        DataContext = _model;

        CreateName();

        Init();

        CreateSaveButton();
    }

    private void CreateName()
    {
        TextBox textBox = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };



        // The binding path resolves against the DataContext, which is the ManageSupplierModel, so
        // typed text updates Name there.
        textBox.SetBinding(TextBox.TextProperty, "Name");

        _listedRowElements.Add(new(MessagesRepository.Instance.Get("UxManageSupplier_Name"), textBox));
    }

    private void CreateSaveButton()
    {
        Wpf.Ui.Controls.Button saveButton = new()
        {
            Content = MessagesRepository.Instance.Get("CommonSaveButton"),
            Icon = new SymbolIcon(SymbolRegular.Save24),
            Height = 35,
            HorizontalAlignment = HorizontalAlignment.Right
        };

        saveButton.Click += _model.SaveClicked;

        _grid.Children.Add(saveButton);
        // The button gets a 50-pixel row of its own. It is placed in that newest row (Count - 1)
        // and in column 2, right-aligned.
        _grid.RowDefinitions.Add(new RowDefinition()
        {
            Height = new GridLength(50)
        });
        Grid.SetRow(saveButton, _grid.RowDefinitions.Count - 1);
        Grid.SetColumn(saveButton, 2);
    }

    public void InitNavigation()
    {
        // If the key is absent, the default pair's null Value fails the enum test and the title is
        // left as it is.
        KeyValuePair<string, object> editWindowModeObjectData = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode");

        object objectEditWindowMode = editWindowModeObjectData.Value;
        if (objectEditWindowMode is EnumEditWindowMode)
        {
            switch (objectEditWindowMode)
            {
                // View mode changes neither the title nor the data.
                case EnumEditWindowMode.View:
                    break;
                case EnumEditWindowMode.Add:
                    ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageSupplierView_AddNewSupplierTitle");
                    break;
                case EnumEditWindowMode.Edit:
                    ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageSupplierView_ManageSupplierTitle");
                    // Loading happens here rather than in the constructor because AnotherArgs,
                    // which holds the id, is set only after construction.
                    _model.LoadEditMode();
                    break;
                default:
                    break;
            }
        }
    }
}
