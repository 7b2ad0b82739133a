/*
 * Hosts the group rights screen as a navigable WPF page. It creates the view model as its
 * DataContext, lays out a 2x2 grid, and hands both to the groups and rights panel factories.
 * Groups are fetched from the server when the page loads. When the router navigates away, it asks
 * the user to confirm if there are unsaved changes. It then starts a background refresh of the
 * shared GroupsRepository and allows navigation.
 */
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Grpc.UserGroups;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.GroupsRightsPage.View;

internal class GroupsRightsPageView : Page, PeltaZa.Navigation.NavigationManagement.INavigationPage {
  private Grid _mainGrid;
  private readonly GroupRightsPageViewModel _viewModel;

  #region Navigation handling
  public PeltaZa.Navigation.NavigationManagement.NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
  public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
  #endregion

  public GroupsRightsPageView() {
    // Created before the factories run, since both receive it and the button bindings rely on the
    // inherited DataContext.
    _viewModel = new GroupRightsPageViewModel();
    DataContext = _viewModel;
    CreateGrid();

    GroupRightsGroupsPanelFactory.CreateGroupsGrid(_mainGrid, _viewModel);
    GroupsRightsRightsPanelFactory.CreateRightsGrid(_mainGrid, _viewModel);

    // Loading waits for Loaded, which WPF raises each time the page enters the visual tree, so
    // every return to the page fetches again.
    Loaded += GroupsRightsPageView_Loaded;

    this.Content = _mainGrid;
  }

  void GroupsRightsPageView_Loaded(object sender, RoutedEventArgs e) {
    _viewModel.GetUserGroupsWithPermissionsFromServer();
  }

  void CreateGrid() {

    _mainGrid = new Grid();
    SetRowsAndColumns();
  }

  void SetRowsAndColumns() {
    var row1 = new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };
    var row2 = new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };

    var col1 = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
    var col2 = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };

    // Add the definitions to the grid
    _mainGrid.RowDefinitions.Add(row1);
    _mainGrid.RowDefinitions.Add(row2);
    _mainGrid.ColumnDefinitions.Add(col1);
    _mainGrid.ColumnDefinitions.Add(col2);

  }

  /// <summary>
  /// Called from inside, from the router - manager
  /// </summary>
  /// <param name="destinationRoute">destination route, f.e. /ping  (see menu)</param>
  public bool NavigatingAway(string destinationRoute) {    

    //if changes - show question
    if (_viewModel.model.HasChanges) {
      // If the user declines to discard changes, returning false keeps them on this page.
      if (!AlertsManager.ShowUnsavedDataMessageBox()) {
        return false;
      }
    }


    try {
       
      var grpcReauest = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetUserGroupsRequestService>();
      // Not awaited, so navigation proceeds at once. The continuation runs on the captured UI
      // synchronization context, so the repository update happens on the UI thread. Faulted or
      // null results leave the repository unchanged.
      grpcReauest.CallApiHubAsync()
          .ContinueWith(t => {
            try {
              if (t.IsFaulted || t.Result is null) {
                return;
              }

              // Only Id and Name of each group are kept for the lightweight repository entries.
              var userGroups = t.Result
                .Select(g => new UxUserGroupLite { Id = g.Id, Name = g.Name })
                .ToList();

              GroupsRepository.Instance.Update(userGroups);
            } catch { }
          }, TaskScheduler.FromCurrentSynchronizationContext());
    } catch { }

    // Returns true whether or not the refresh has finished or succeeded.
    return true;
  }

  /// <summary>
  /// Init navigation
  /// </summary>
  public void InitNavigation() { }


  /// <summary>
  /// Navigated back
  /// </summary>
  public void NavigatedBack() { }



}
