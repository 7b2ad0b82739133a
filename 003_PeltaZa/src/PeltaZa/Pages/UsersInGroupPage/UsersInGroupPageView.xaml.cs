/*
 * WPF page listing the members of one user group in a paged search grid whose search box is
 * hidden. The group id arrives through navigation arguments and is read when the page loads. Every
 * query goes through SendUsersInGroupSearchFunc, both as the grid's search function and from its
 * pattern-change event. An add button picks an account from a search dialog and assigns it to the
 * current group. A second button, enabled only while rows are selected, assigns every selected
 * user to a fixed group, and both buttons re-run the last search afterwards.
 */
using PeltaZa.BL.DTO.UserGroups;
using PeltaZa.BL.Grpc.UserGroups;
using PeltaZa.BL.Grpc.Users;
using PeltaZa.Controls.Common;
using PeltaZa.Controls.SearchGridControl.View;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.UsersInGroupPage;

internal class UsersInGroupPageView : Page, INavigationPage
{
    private Controls.SearchGridControl.View.SearchGridControl<UxUserByUsername>? _searchGridControl;
    /// <summary>
    /// Stays 0 until Loaded reads the arguments. The add button does nothing while it is not
    /// positive.
    /// </summary>
    private int _groupId;
    private Controls.IconicButton? _btnAssignToIndividual;
    /// <summary>
    /// Fixed target group for the second button, unrelated to _groupId.
    /// </summary>
    private const int IndividualGroupId = 10003;

    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }

    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

    private Grid _grid = new();

    public UsersInGroupPageView()
    {
        CreateLayout();
        CreateUsersGrid();

        Content = _grid;
        this.Loaded += UsersInGroupPageView_Loaded;
    }

    /// <summary>
    /// A "groupId" value may be an int or anything whose text parses as one. Example: "15" gives
    /// 15, while "abc" leaves the previous id. When the key is missing, FirstOrDefault returns the
    /// default pair, which the Equals check skips. SearchAutoEmpty runs after the id is read, so a
    /// search started by it queries the right group.
    /// </summary>
    private void UsersInGroupPageView_Loaded(object sender, RoutedEventArgs e)
    {
        try
        {
            if (AnotherArgs is not null)
            {
                KeyValuePair<string, object> kv = AnotherArgs.FirstOrDefault(kv => kv.Key == "groupId");
                if (!kv.Equals(default(KeyValuePair<string, object>)))
                {
                    object val = kv.Value;
                    if (val is int i)
                    {
                        _groupId = i;
                    }
                    else if (val is not null && int.TryParse(val.ToString(), out int parsed))
                    {
                        _groupId = parsed;
                    }
                }
            }

            _searchGridControl?.SearchAutoEmpty();
        }
        catch
        {
        }
    }
    /// <summary>
    /// A single star-sized row and column make the search grid fill the whole page.
    /// </summary>
    private void CreateLayout()
    {
        _grid.RowDefinitions.Add(((new RowDefinition()
        {
            Height = new GridLength(1d, GridUnitType.Star)
        })));

        _grid.ColumnDefinitions.Add(((new ColumnDefinition()
        {
            Width = new GridLength(1d, GridUnitType.Star)
        })));
    }
    private void CreateUsersGrid()
    {
        _searchGridControl = new Controls.SearchGridControl.View.SearchGridControl<UxUserByUsername>()
        {
        };

        _searchGridControl.SearchGridControlPatternInfoChanged += SearchGridControl_SearchGridControlPatternInfoChanged;
        _searchGridControl.HideSearchBox();

        _searchGridControl.SearchFunction = SendUsersInGroupSearchFunc;

        Controls.IconicButton btnAdd = new(new SymbolIcon(SymbolRegular.Add24));
        btnAdd.ToolTip = BL.Repository.MessagesRepository.Instance.Get("CommonAddButton");
        btnAdd.Tag = new ElementTagDataModel() { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.GroupManage };

        // Both the picked account id and the group id must be positive. The service response is
        // discarded, and the grid is re-queried with the last pattern. Failures are swallowed at
        // both levels.
        btnAdd.Clicked += async (_, _) =>
        {
            try
            {
                var account = Controls.LiteSearchModal.LiteSearchModalController.ShowAccountSearchWindowDialog();
                if (account != null)
                {
                    int accountId = account.UserId;
                    if (accountId > 0 && _groupId > 0)
                    {
                        try
                        {
                            var svc = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AssignUserToGroupService>();
                            var req = new BL.DTO.Users.UxAssignUserToGroupRequest
                            {
                                UserId = accountId,
                                UserGroupId = _groupId
                            };

                            _ = await svc.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, BL.DTO.Users.UxAssignUserToGroupRequest>(req).ConfigureAwait(true);
                            await _searchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {
            }
        };

        _searchGridControl.AddMenuElement(btnAdd);

        // Starts disabled; the selection handlers below turn it on when at least one row is
        // selected.
        _btnAssignToIndividual = new Controls.IconicButton(new SymbolIcon(SymbolRegular.PeopleCommunity24)) { IsEnabled = false };
        _btnAssignToIndividual.ToolTip = "AssignToIndividual";
        _btnAssignToIndividual.Tag = new ElementTagDataModel() { AccessEnumUserPermission = BRIRAREN.Libs.Sessions.EnumUserPermission.GroupManage };

        _btnAssignToIndividual.Clicked += async (_, _) =>
        {
            try
            {
                // Null users and non-positive ids are dropped, and duplicates are removed.
                // Example: ids [5, 0, 5, 7] become [5, 7].
                var selectedUserIds = _searchGridControl?.SelectedItemsList?
                    .OfType<UxUserByUsername>()?
                    .Select(u => u?.UserId)
                    ?.Where(id => id.HasValue && id.Value > 0)
                    ?.Select(id => id!.Value)
                    ?.Distinct()
                    ?.ToList() ?? new List<int>();
                if (selectedUserIds.Count == 0) return;

                var sp = ServiceProviderSingleton.Instance.ServiceProvider;
                var svc = sp.GetRequiredService<AssignUserToGroupService>();

                // Calls run one at a time, and a failed assignment is swallowed so the remaining
                // users are still processed. The grid refreshes once after the loop.
                foreach (var uid in selectedUserIds)
                {
                    var req = new BL.DTO.Users.UxAssignUserToGroupRequest { UserId = uid, UserGroupId = IndividualGroupId };
                    try
                    {
                        _ = await svc.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, BL.DTO.Users.UxAssignUserToGroupRequest>(req).ConfigureAwait(true);
                    }
                    catch
                    {
                    }
                }

                await _searchGridControl.SearchWithLastPatternInfo().ConfigureAwait(true);
            }
            catch
            {
            }
        };

        _searchGridControl.AddMenuElement(_btnAssignToIndividual);

        try
        {
            // Both selection events recompute the same condition, so the button follows either
            // kind of selection change.
            _searchGridControl.SelectedItemsArrayChanged += (_, _) =>
            {
                try { _btnAssignToIndividual.IsEnabled = (_searchGridControl?.SelectedItemsList?.Count ?? 0) > 0; }
                catch { }
            };

            _searchGridControl.SelectedItemChanged += (_, _) =>
            {
                try { _btnAssignToIndividual.IsEnabled = (_searchGridControl?.SelectedItemsList?.Count ?? 0) > 0; }
                catch { }
            };
        }
        catch
        {
        }

        _grid.Children.Add(_searchGridControl);
        Grid.SetRow(_searchGridControl, 0);
        Grid.SetColumn(_searchGridControl, 0);
    }

    private async void SearchGridControl_SearchGridControlPatternInfoChanged(object sender, SearchGridControlPatternInfo e)
    {
        // A result that is not the expected search-result type becomes null and is ignored.
        var items = await SendUsersInGroupSearchFunc(e).ConfigureAwait(true) as BL.DTO.Search.UxSearchResult<UxUserByUsername>;
        if (items != null)
        {
            _searchGridControl?.Update(items);
        }
    }

    private async Task<object?> SendUsersInGroupSearchFunc(SearchGridControlPatternInfo pattern)
    {
        var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetUsersInGroupRequestService>();
        var req = new UxUsersInGroupRequest
        {
            UserGroupId = _groupId,
            PageRequest = new BL.DTO.Search.UxPageRequest
            {
                Page = pattern.PageIndex,
                PageSize = pattern.PageSize
            }
        };

        // When fields are missing, the response falls back to the requested values. Example: 3
        // users with no PageResponse give Page and PageSize from the pattern and AllItemsCount 3.
        // A null response gives an empty list and count 0.
        var resp = await service.CallApiHubAsync<UxUsersInGroupResponse, UxUsersInGroupRequest>(req).ConfigureAwait(true);

        BL.DTO.Search.UxSearchResult<UxUserByUsername> items = new()
        {
            Items = resp?.Users?.ToList() ?? new List<UxUserByUsername>(),
            Page = resp?.PageResponse?.Page ?? pattern.PageIndex,
            PageSize = resp?.PageResponse?.PageSize ?? pattern.PageSize,
            AllItemsCount = resp?.PageResponse?.TotalCount ?? resp?.Users?.Count ?? 0
        };

        return items;
    }

    public bool NavigatingAway(string destinationRoute)
    {
        // Navigation away is never blocked.
        return true;
    }

    public void InitNavigation()
    {
    }

    public void NavigatedBack()
    {
    }
}
