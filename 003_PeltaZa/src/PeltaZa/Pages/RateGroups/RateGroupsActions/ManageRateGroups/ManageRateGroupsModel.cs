/*
 * Holds the editable name and id of one rate group for the add/edit page, loads an existing group
 * through GetRateGroupService and saves through ManageRateGroupService. Edit mode reads the "id"
 * entry from AnotherArgs, so AnotherArgs must be set before LoadEditMode runs; the fetch then
 * raises ModelLoaded when it ends, whether or not a group came back. A save navigates back only
 * when the response's first id is nonzero. Setting Name raises PropertyChanged for both Name and
 * IsNameValid.
 */
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.Admission.RateGroups;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Admission.RateGroups;
using PeltaZa.Controls.Common;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;

namespace PeltaZa.Pages.RateGroups.RateGroupsActions.ManageRateGroups
{
    // == ViewModel == //

        class ManageRateGroupsModel : INotifyPropertyChanged
        {
            private string _name;
            /// <summary>
            /// Stays 0 in add mode until GetRateGroup copies a loaded id; SaveRateGroup sends it as
            /// RateGroupId.
            /// </summary>
            private int _id;

            public List<KeyValuePair<string, object>> AnotherArgs { get; set; }
            public event EventHandler ModelLoaded;
         

            /// <summary>
            /// Computed, so it has no setter to notify; a name of "  " gives false, " A" gives
            /// true.
            /// </summary>
            public bool IsNameValid => !string.IsNullOrWhiteSpace(Name);

            /// <summary>
            /// Raised from the Name setter because IsNameValid depends on Name and cannot announce
            /// its own change.
            /// </summary>
            public void OnNameChanged()
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNameValid)));
            }
            public string Name
            {
                get => _name;
                set
                {
                    if (_name != value)
                    {
                        _name = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                        OnNameChanged();
                    }
                }
            }



        public event PropertyChangedEventHandler PropertyChanged;

        public void SaveClicked(object sender, EventArgs e) {
             SaveRateGroup();
        }

        /// <summary>
        /// Runs as async void, so SaveClicked returns before the request completes;
        /// ConfigureAwait(true) resumes on the calling context, where NavigateBack runs.
        /// </summary>
        private async void SaveRateGroup() {
            ManageRateGroupService manageRateGroupService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageRateGroupService>();
            var rateGroup = new UxRateGroup
            {
                Name = _name,
                RateGroupId = _id
            };
            var result = await manageRateGroupService.CallApiHubAsync<UxCommonManageResponse, UxRateGroup>(rateGroup).ConfigureAwait(true);
            // A null result, null Ids, empty Ids or a first id of 0 all collapse to 0 and keep the
            // page open; Ids of [7] navigates back.
            if ((result?.Ids?.FirstOrDefault() ?? 0) != 0) {
                GlobalNavigationManager.NavigateBack();
            }
        }

        private async void GetRateGroup(int id) {

            GetRateGroupService getRateGroupService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetRateGroupService>();
            var request = new UxCommonIdsRequest
            {
                Ids = new List<int> { id }
            };
            // Asks for the single id and keeps only the first group returned; a null response or
            // empty list leaves rateGroup null.
            UxRateGroup? rateGroup = (await getRateGroupService.CallApiHubAsync<UxRateGroupResponse, UxCommonIdsRequest>(request).ConfigureAwait(true))?.RateGroups?.FirstOrDefault();
            if (rateGroup != null) {
                _id = rateGroup.RateGroupId;
                // Uses the Name setter rather than _name so the bound text box and IsNameValid are
                // notified.
                Name = rateGroup.Name;
              
            }

            // Raised even when nothing was loaded, so the view's handler always gets its chance to
            // restart tracking.
            ModelLoaded?.Invoke(this, EventArgs.Empty);
        }

        public void LoadEditMode() {
            // A missing "id" key yields a default pair whose null Value fails the int pattern, so
            // nothing loads and ModelLoaded is never raised.
            if(AnotherArgs.FirstOrDefault(x => x.Key == "id").Value is int id) {
                GetRateGroup(id);
            }
        }
        /// <summary>
        /// Nothing to fetch; Name and _id keep their defaults.
        /// </summary>
        public void LoadAddMode() {
        
        }
    }
}
