/*
 * Loads the user groups and their permissions from a remote service and exposes them as an
 * observable collection. HasChanges reports whether a change tracker has seen edits since the last
 * load. LoadGroupsWithPermissionsDataModel replaces the collection and starts a fresh tracker on
 * it, and the tracker's events are passed on as HasChanges notifications. ManageUserGroup maps one
 * group into a request, sends it, then reloads, which restarts tracking.
 */
using AutoMapper;
using PeltaZa.BL.Common;
using PeltaZa.BL.Converters.DtoToDto.MappingProfiles;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Sessions;
using PeltaZa.BL.Grpc.UserGroups;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Threading;
using MELNOTIX.Libs.Common.Logging;
using Syncfusion.Data.Extensions;
using static PeltaZa.Pages.GroupsRightsPage.GroupRightsPageViewModel;

namespace PeltaZa.Pages.GroupsRightsPage
{
    internal class GroupRightsPageModel : INotifyPropertyChanged
    {
        private static readonly Logger _logger = new Logger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        /// <summary>
        /// Static, so every instance of the model shares one tracker; each successful load replaces
        /// it.
        /// </summary>
        private static ObjectsChangeTracker<ObservableCollection<GroupsAndPermissionsModel>> _objectsChangeTracker = new();
        

        public event PropertyChangedEventHandler? PropertyChanged;
        
        public ObservableCollection<GroupsAndPermissionsModel> GroupsAndPermissionsModels = [];
        
        /// <summary>
        /// Reads the tracker live, so listeners only re-read it when the tracker raises
        /// PropertyChanged or a load finishes.
        /// </summary>
        public bool HasChanges
        {
            get => _objectsChangeTracker.HasChanges;
            private set { }
        }

        public async Task LoadGroupsWithPermissionsDataModel()
        {
            var getUserGroupsRequestService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetUserGroupsRequestService>();
            try
            {
                // Detaching first stops the old tracker from raising HasChanges while the
                // collection is being swapped.
                _objectsChangeTracker.PropertyChanged -= ObjectsChangeTracker_PropertyChanged;
                IList<GroupsAndPermissionsModel> groupsAndPermissionsModel = await getUserGroupsRequestService.CallApiHubAsync().ConfigureAwait(true);
                GroupsAndPermissionsModels = groupsAndPermissionsModel.ToObservableCollection();
                Dispatcher.CurrentDispatcher.Invoke(() =>
                {
                    OnPropertyChanged(nameof(GroupsAndPermissionsModels));
                    // A new tracker is created and started on the new collection, so tracking
                    // starts over from the freshly loaded items.
                    _objectsChangeTracker = new ObjectsChangeTracker<ObservableCollection<GroupsAndPermissionsModel>>();
                    _objectsChangeTracker.StartTrack(GroupsAndPermissionsModels);
                    _objectsChangeTracker.PropertyChanged += ObjectsChangeTracker_PropertyChanged;
                    // Raised after the new tracker is attached, so listeners read HasChanges from
                    // it.
                    OnPropertyChanged(nameof(HasChanges));
                });
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                // Keeps the existing tracker and re-attaches the handler detached at the start so
                // it still reports; removing before adding keeps it from being attached twice.
                _objectsChangeTracker.PropertyChanged -= ObjectsChangeTracker_PropertyChanged;
                _objectsChangeTracker.PropertyChanged += ObjectsChangeTracker_PropertyChanged;
            }
        }
        
        public async void ManageUserGroup(int selectedUserId)
        {
            var mapperConfig = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<GroupsAndPermissionsModelToUxUserGroupMappingProfile>();
            });

            var mapper = mapperConfig.CreateMapper();
            // Matches the argument against each group's Id; if no group has that Id, the method
            // returns without sending anything.
            var SelectedUserGroup = GroupsAndPermissionsModels.FirstOrDefault(x => x.Id == selectedUserId);

            if (SelectedUserGroup == null)
                return;

            // The mapping profile converts the page model into the request type the manage service
            // takes.
            var uxUserGroup = mapper.Map<UxUserGroup>(SelectedUserGroup);

            ManageUserGroupRequestService manageUserGroupRequestService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageUserGroupRequestService>();
            await manageUserGroupRequestService.CallApiHubAsync<UxCommonManageResponse, UxUserGroup>(uxUserGroup).ConfigureAwait(true);
            // Reloading after the save replaces the collection and starts a new tracker.
            await LoadGroupsWithPermissionsDataModel().ConfigureAwait(true);
        }

        private void ObjectsChangeTracker_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(HasChanges));
        }

        protected virtual void OnPropertyChanged(string? propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
