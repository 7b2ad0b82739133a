/*
 * Builds a cash desk list page: a search grid of UxCashDesk rows whose searches run through the
 * model's Send, plus a show-archived check box and edit, archive and delete buttons in the grid's
 * menu. The page and the grid share one CashierDeskAdministrationModel, which is the DataContext,
 * receives the grid's selection changes and holds a reference to the grid. The three buttons are
 * enabled from the model's SelectedCashDesk. Archive and delete act only after a confirmation box.
 * Coming back to the page by back navigation asks the model to repeat its last search.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using Wpf.Ui.Controls;
using Grid = System.Windows.Controls.Grid;
using MessageBoxResult = Wpf.Ui.Controls.MessageBoxResult;

namespace PeltaZa.Pages.CashDesks.Administration;

/// <summary>
/// Represents a Page for managing Cashier Desk administration view.
/// </summary>
internal class CashierDeskAdministrationView : Page, INavigationPage
{
  /// <summary>
  /// Single model created in the constructor; every binding, handler and navigation callback of the
  /// page goes through it.
  /// </summary>
  private readonly CashierDeskAdministrationModel _model;

  /// <summary>
  /// Gets or sets the NavigationRouteItem that connected to this NavigationPage.
  /// </summary>
  public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

  /// <summary>
  /// Gets or sets the AnotherArgs.
  /// </summary>
  public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

  /// <summary>
  /// Initializes a new instance of the <see cref="CashierDeskAdministrationView"/> class.
  /// </summary>
  public CashierDeskAdministrationView()
  {
    _model = new CashierDeskAdministrationModel();
    // Bindings below that set no Source resolve against this model through the inherited
    // DataContext, so it is set before the buttons are bound.
    DataContext = _model;

    var content = new Grid();

    var searchGridControl =
      new SearchGridControl<UxCashDesk>(isAutoSearch: true, enumPage: EnumPages.EnumCashDesks)
        { HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch };
    searchGridControl.SearchFunction = _model.Send;
    searchGridControl.SelectedItemChanged += _model.SearchGridControl_SelectedItemChanged;
    // The model gets the grid itself as well as the two delegates, so model and grid refer to each
    // other.
    _model._searchGridControl = searchGridControl;

    var showArchivedCheckBox = new CheckBox
    {
      Content = MessagesRepository.Instance.Get("ManageCashDeskView_ShowArchived"),
      VerticalAlignment = VerticalAlignment.Center,
      Margin = new Thickness(10, 0, 10, 0),
    };
    // Two-way, with the model as explicit Source: ticking the box writes ShowArchived on the
    // model, and change notifications from the model update the box.
    showArchivedCheckBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty,
      new System.Windows.Data.Binding(nameof(_model.ShowArchived)) { Source = _model, Mode = System.Windows.Data.BindingMode.TwoWay });
    searchGridControl.AddMenuElement(showArchivedCheckBox);

    var manageCashDeskButton = new IconicButton(new SymbolIcon(SymbolRegular.NoteEdit24, 24));
    manageCashDeskButton.ToolTip = MessagesRepository.Instance.Get("CommonEditButton");
    // Enabled state follows SelectedCashDesk through NullToBoolConverter; archive and delete
    // repeat the same binding.
    manageCashDeskButton.SetBinding(UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedCashDesk)) { Converter = new NullToBoolConverter() });
    manageCashDeskButton.Clicked += (_, _) =>
    {
      // Checked again at click time, since the selection can change after the binding last updated
      // the button.
      if (_model.SelectedCashDesk is null) return;
      // Passes the selected desk's CashDeskId under the key "id", the key ManageCashDeskView reads
      // to choose between editing and adding.
      GlobalNavigationManager.NavigateAction("/managecashdeskview", new List<KeyValuePair<string, object>>
      {
        new("id", _model.SelectedCashDesk.CashDeskId),
      });
    };
    searchGridControl.AddMenuElement(manageCashDeskButton);

    var archiveCashDeskButton = new IconicButton(new SymbolIcon(SymbolRegular.Archive24, 24));
    archiveCashDeskButton.ToolTip = MessagesRepository.Instance.Get("ManageCashDeskView_ArchiveButton");
    archiveCashDeskButton.SetBinding(UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedCashDesk)) { Converter = new NullToBoolConverter() });
    archiveCashDeskButton.Clicked += async (_, _) =>
    {
      if (_model.SelectedCashDesk is null) return;
      var confirm = await AlertsManager.ShowMessageBox(
        MessagesRepository.Instance.Get("ManageCashDeskView_ConfirmArchive_Title"),
        MessagesRepository.Instance.Get("ManageCashDeskView_ConfirmArchive_Text")).ConfigureAwait(true);
      // Only a Secondary result goes on to archive; any other result returns without calling the
      // model.
      if (confirm != MessageBoxResult.Secondary) return;
      // ConfigureAwait(true) resumes on the captured UI context after the dialog, as the earlier
      // await does.
      await _model.ArchiveSelectedAsync().ConfigureAwait(true);
    };
    searchGridControl.AddMenuElement(archiveCashDeskButton);

    var deleteCashDeskButton = new IconicButton(new SymbolIcon(SymbolRegular.Delete24, 24));
    deleteCashDeskButton.ToolTip = MessagesRepository.Instance.Get("ManageCashDeskView_DeleteButton");
    deleteCashDeskButton.SetBinding(UIElement.IsEnabledProperty, new System.Windows.Data.Binding(nameof(_model.SelectedCashDesk)) { Converter = new NullToBoolConverter() });
    deleteCashDeskButton.Clicked += async (_, _) =>
    {
      if (_model.SelectedCashDesk is null) return;
      var confirm = await AlertsManager.ShowMessageBox(
        MessagesRepository.Instance.Get("ManageCashDeskView_ConfirmDelete_Title"),
        MessagesRepository.Instance.Get("ManageCashDeskView_ConfirmDelete_Text")).ConfigureAwait(true);
      // Same confirmation rule as archive: deletion happens only on a Secondary result.
      if (confirm != MessageBoxResult.Secondary) return;
      await _model.DeleteSelectedAsync().ConfigureAwait(true);
    };
    searchGridControl.AddMenuElement(deleteCashDeskButton);

    _ = content.Children.Add(searchGridControl);
    Content = content;

    // Runs an initial search once the page is built; whatever it returns is discarded, so the
    // constructor does not wait for it.
    _ = searchGridControl.SearchAutoEmpty();
  }

  /// <summary>
  /// Called when is first initialized.
  /// </summary>
  public void InitNavigation() { }

  /// <summary>
  /// Called when go back to this Page using back navigation.
  /// </summary>
  public void NavigatedBack() => _model.SendLastSearch();

  /// <summary>
  /// Called when navigates away from this Page.
  /// <br/>
  /// Return false if do not want to navigate away.
  /// </summary>
  /// <param name="destinationRoute">destinationRoute Uri string</param>
  /// <returns>bool</returns>
  public bool NavigatingAway(string destinationRoute) => true;
}
