/*
 * Holds the id and name of the asset group being added or edited and is the binding source for the
 * edit view. Name raises PropertyChanged, so a value set in code shows in the bound text box.
 * SaveClicked starts an asynchronous save through ManageAssetGroupService, resolved from the
 * shared service provider, and navigates back only when the response carries a non-zero id.
 */
using PeltaZa.BL.DTO.BookKeeping.Warehouse.AssetGroups;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PeltaZa.Pages.AssetGroupsPage.Actions.ManageAssetGroup
{
    internal class ManageAssetGroupModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays 0 unless edit mode sets it, and is sent as AssetGroupId on save.
        /// </summary>
        public int id;
        private string _name;
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }
        public event PropertyChangedEventHandler? PropertyChanged;
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
            }
        }
        public void SaveClicked(object sender, EventArgs e)
        {
            SaveAssetGroup();
        }
        private async void SaveAssetGroup()
        {
            // ConfigureAwait(true) resumes on the UI thread, which the navigation call below runs
            // on.
            var response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageAssetGroupService>().CallApiHubAsync<UxCommonManageResponse, UxAssetGroup>(new UxAssetGroup { Name = _name, AssetGroupId = id }).ConfigureAwait(true);
            var id_ = response?.Ids?.FirstOrDefault();
            // A null response, null Ids, or a zero first id (the default when the list is empty)
            // leaves the page open with no message.
            if(id_ != null && id_ != 0)
            {
                GlobalNavigationManager.NavigateBack();
            }
        }
        public void LoadEditMode() 
        {
        }
    }
}
