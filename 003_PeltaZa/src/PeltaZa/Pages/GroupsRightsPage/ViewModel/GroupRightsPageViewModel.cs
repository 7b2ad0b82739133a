/*
 * Backs the group rights page. It owns the model and mirrors the model's group collection and
 * HasChanges flag as its own notifying properties. It also holds the selected group Id and
 * permission type, which the two panel grids watch. Loading runs on a background task with a wait
 * cursor, and delete, copy and save each act on SelectedUserId through a remote request service
 * before the list is loaded again.
 */
using PeltaZa.BL.DTO.Sessions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using MELNOTIX.Libs.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.UserGroups;
using PeltaZa.BL.Exceptions.Errors;
using PeltaZa.BL.Grpc.UserGroups;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.GroupsRightsPage
{
    internal class GroupRightsPageViewModel : INotifyPropertyChanged
    {

        public GroupRightsPageModel model;
        private PermissionTypeInGroup _selectedPermissionType;
        private ObservableCollection<GroupsAndPermissionsModel> _userGroupsWithPermissions;
        private int _selectedUserId;

        public PermissionTypeInGroup SelectedPermissionType 
        {
            get => _selectedPermissionType;
            // Raising this makes the all-rights panel show the permissions of the new type.
            set { _selectedPermissionType = value; OnPropertyChanged(); }
        }
        public bool HasChanges => model.HasChanges;

        public ObservableCollection<GroupsAndPermissionsModel> UserGroupsWithPermissions
        {
            get { return _userGroupsWithPermissions; }
            set
            {
                _userGroupsWithPermissions = value;
                OnPropertyChanged();
            }
        }

        public int SelectedUserId
        {
            get { return _selectedUserId; }
            // Both panel factories react to this: one reloads the permission types, the other sets
            // whether rights can be edited.
            set { _selectedUserId = value; OnPropertyChanged(nameof(SelectedUserId)); }
        }
        public GroupRightsPageViewModel()
        {
            model = new GroupRightsPageModel();
            // Subscribed in the constructor, so the results of the model's loads reach the panels
            // through this view model.
            model.PropertyChanged += Model_PropertyChanged;
        }

        public void GetUserGroupsWithPermissionsFromServer()
        {
            // Returns at once; the load blocks a thread-pool thread instead of the caller.
            Task.Run(() =>
            {
                Application.Current.Dispatcher.BeginInvoke(() => Mouse.OverrideCursor = Cursors.Wait);
                model.LoadGroupsWithPermissionsDataModel().GetAwaiter().GetResult();
                // Queued after the load completes, so the cursor resets once the data has been
                // handed over.
                Application.Current.Dispatcher.BeginInvoke(() => Mouse.OverrideCursor = null);
            });
        }

        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GroupRightsPageModel.GroupsAndPermissionsModels))
            {
                // Assigns the field rather than going through the setter, then raises the
                // notification itself, so the panels get the same collection instance the model
                // holds.
                _userGroupsWithPermissions = model.GroupsAndPermissionsModels;
                OnPropertyChanged(nameof(UserGroupsWithPermissions));
            }
            else if (e.PropertyName == nameof(HasChanges))
            {
                // The model raises HasChanges under the same name, so it is passed on unchanged.
                OnPropertyChanged(nameof(HasChanges));
            }
        }

        public async void RemoveCurrentUserGroup()
        {
            try
            {
                var deleteUserGroupRequestService = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<DeleteUserGroupRequestService>();
                // Sends the selected group's Id for deletion together with a fixed TargetGroupId.
                var request = new UxDeleteUserGroupRequest() { UserGroupId = SelectedUserId, TargetGroupId = -1 };
                await deleteUserGroupRequestService.CallApiHubAsync<UxCommonManageResponse, UxDeleteUserGroupRequest>(request)
                    .ConfigureAwait(true);
                // The reload runs in the background, so this method returns before the new list
                // arrives; if the request fails, the catch skips the reload.
                GetUserGroupsWithPermissionsFromServer();

            }
            catch (Exception ex)
            {
                GlobalErrorsHandler.ResolveException(ex);
            }
        }

        public async void CopyCurrentUserGroup()
        {
            try
            {
                var copyUserGroupRequestService = ServiceProviderSingleton.Instance.ServiceProvider
                    .GetRequiredService<CopyUserGroupRequestService>();
                var request = new UxCopyUserGroupRequest() { UserGroupId = SelectedUserId };
                await copyUserGroupRequestService.CallApiHubAsync<UxCommonManageResponse, UxCopyUserGroupRequest>(request)
                    .ConfigureAwait(true);
                GetUserGroupsWithPermissionsFromServer();

            }
            catch (Exception ex)
            {
                GlobalErrorsHandler.ResolveException(ex);
            }
        }

        public void SaveCurrentUserGroup()
        {
            try
            {
                // The model looks up the group by this Id, maps it, sends it, then reloads.
                model.ManageUserGroup(_selectedUserId);
            }
            catch (Exception ex)
            {
                GlobalErrorsHandler.ResolveException(ex);
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null!)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
