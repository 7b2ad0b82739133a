using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using Microsoft.Extensions.DependencyInjection;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.UserGroups;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Grpc.UserGroups;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Exceptions.Errors;

using PeltaZa.Navigation.NavigationManagement;


namespace PeltaZa.Pages.GroupsRightsPage.ModalWindows.AddGroupModalWindow;


/// <summary>
/// ViewModel managing user group creation and modification logic.
/// Coordinates data retrieval, change tracking, and backend persistence.
/// </summary>
internal class AddGroupModalWindowModel : INotifyPropertyChanged
{
    /// <summary>
    /// Tracks changes to the user group properties to determine if the window has unsaved data.
    /// </summary>
    public readonly ObjectsChangeTracker<UxUserGroup> _objectsChangeTracker;

    /// <summary>
    /// Route item used to manage navigation history and modal window titles.
    /// </summary>
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

    /// <summary>
    /// Additional navigation arguments, such as group IDs for editing.
    /// </summary>
    public List<KeyValuePair<string, object>> AnotherArgs;

    /// <summary>
    /// The group entity currently being viewed or edited in the UI.
    /// </summary>
    private UxUserGroup _userGroup = new()
    {
        Name = "",
        Branch = new BL.DTO.Common.Wrappers.IdWrapper(),
        UserType = new BL.DTO.Common.Wrappers.UxEnumWrapper<BRIRAREN.Libs.Sessions.EnumUserType>()
    };

    /// <summary>
    /// Replacing the whole group raises PropertyChanged for UserGroup, so bindings on paths like
    /// "UserGroup.Name" re-read from the new instance.
    /// </summary>
    public UxUserGroup UserGroup
    {
        get => _userGroup;
        set
        {
            // Assigning the same instance raises no event.
            if (_userGroup == value) return;
            _userGroup = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UserGroup)));
        }
    }
    public event PropertyChangedEventHandler PropertyChanged;



    public AddGroupModalWindowModel()
    {
        _objectsChangeTracker = new();
    }

    /// <summary>
    /// Initializes the model in creation or view mode.
    /// </summary>
    public async void LoadViewMode()
    {
        // Tracking starts on the blank default group.
        _objectsChangeTracker.StartTrack(UserGroup);
    }

    /// <summary>
    /// Loads an existing group's data by ID for editing.
    /// </summary>
    public async void LoadEditMode()
    {
        // The id must be a boxed int. A missing key or any other type skips loading and tracking.
        var value = AnotherArgs.FirstOrDefault(x => x.Key == "id").Value;

        if (value is int ugid)
        {
            // ConfigureAwait(true) resumes on the UI thread. Tracking starts only after the
            // fetched group has replaced the default instance.
            await GetUserGroup(ugid).ConfigureAwait(true);
            _objectsChangeTracker.StartTrack(UserGroup);
        }
    }



    /// <summary>
    /// Fetches specific user group information from the backend service via gRPC.
    /// </summary>
    /// <param name="userGroupId">The unique identifier of the user group to retrieve.</param>
    public async Task GetUserGroup(int userGroupId)
    {
        try
        {
            var response = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<GetUserGroupRequestService>()
                .CallApiHubAsync<UxGetUserGroupsResponse, UxUserGroupRequest>(new(userGroupId))
                .ConfigureAwait(true);
            // Only the first group in the response is used.
            UserGroup = response?.UserGroups.FirstOrDefault();

            ConnectedNavigationRouteItem.SetTitle(UserGroup.Name);
        }
        catch (Exception e) { GlobalErrorsHandler.ResolveException(e); }
    }

    /// <summary>
    /// Navigates back without saving changes (Cancel).
    /// </summary>
    public void CancelClicked(object sender, EventArgs e)
    {
        GlobalNavigationManager.NavigateBack();
    }

    /// <summary>
    /// Sends the user group data to the backend for creation or update.
    /// </summary>
    public async Task ManageUserGroup()
    {
        try
        {
            var result = await ServiceProviderSingleton.Instance.ServiceProvider
                .GetRequiredService<ManageUserGroupRequestService>()
                .CallApiHubAsync<UxCommonManageResponse, UxUserGroup>(UserGroup)
                .ConfigureAwait(true);

            // When the server returns errors, the window stays open and tracking continues.
            if (result.Errors.Count == 0)
            {
                // Update Group ID for new records
                try
                {
                    // An Id of zero or less marks a new record. The first id returned is copied
                    // back, e.g. Id 0 with Ids [42] becomes 42. Empty Ids give 0 and leave Id
                    // unchanged.
                    if ((UserGroup?.Id ?? 0) <= 0)
                    {
                        var newId = result?.Ids?.FirstOrDefault() ?? 0;
                        if (newId > 0)
                        {
                            UserGroup.Id = newId;
                        }
                    }
                }
                catch
                {

                }

                // Tracking stops before navigating back, because navigating away consults this
                // tracker.
                _objectsChangeTracker.StopTrack();
                GlobalNavigationManager.NavigateBack();
            }
        }
        catch (Exception e) { GlobalErrorsHandler.ResolveException(e); }
    }
}
