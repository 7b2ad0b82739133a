/*
 * Holds the state of the venue add and edit form as a bindable model. Name and Description raise
 * change notifications, and Name also raises IsNameValid. Edit mode reads an "id" navigation
 * argument, fetches that venue through a service resolved from the shared provider, and raises
 * ModelLoaded once the call finishes. Add mode only clears Description. Saving sends the current
 * fields as one venue and navigates back when the reply carries a nonzero id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Admission.Venues;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Admission.Venues;
using PeltaZa.Navigation.NavigationManagement;
using NavigationManagement = PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;

namespace PeltaZa.Pages.Venues.VenuesActions.ManageVenues
{
    internal class ManageVenuesModel : INotifyPropertyChanged
    {
        private string _name;
        /// <summary>
        /// Set only from a fetched venue, so it stays 0 in add mode, and that 0 is what a save
        /// sends as VenueId.
        /// </summary>
        private int _id;
        private string _description;

        /// <summary>
        /// Navigation arguments handed over by the view; LoadEditMode needs this assigned before it
        /// runs and reads the "id" entry from it.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        /// <summary>
        /// Raised by GetVenue after its fetch completes, whether or not a venue came back.
        /// </summary>
        public event EventHandler ModelLoaded;

        public bool IsNameValid => !string.IsNullOrWhiteSpace(Name);

        public void OnNameChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsNameValid)));
        }

        public string Name
        {
            get => _name;
            set
            {
                // The equality guard keeps an assignment of the same text from raising either
                // notification.
                if (_name != value)
                {
                    _name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
                    OnNameChanged();
                }
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description != value)
                {
                    _description = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Description)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void SaveClicked(object sender, EventArgs e)
        {
            SaveVenue();
        }

        private async void SaveVenue()
        {
            var venueService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageVenueService>();

            var venue = new UxVenue
            {
                Name = this._name,
                VenueId = this._id,
                Description = this._description
            };

            // A null reply, null Ids or an empty Ids list all give 0, while a reply with Ids [7]
            // gives 7. ConfigureAwait(true) resumes on the captured context, so navigation runs
            // there.
            var venueId = (await venueService.CallApiHubAsync<UxCommonManageResponse, UxVenue>(venue).ConfigureAwait(true))?.Ids?.FirstOrDefault() ?? 0;

            // Only a nonzero id counts as success; on 0 the page stays open with its values
            // intact.
            if (venueId != 0)
            {
                NavigationManagement.GlobalNavigationManager.NavigateBack(null);
            }
        }

        private async void GetVenue(int id)
        {
            var venueService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetVenueService>();

            var request = new UxCommonIdsRequest
            {
                Ids = [id]
            };

            // Only the first returned venue is used, and resuming on the captured context lets the
            // property setters raise their notifications there.
            var venue = (await venueService.CallApiHubAsync<UxVenueResponse, UxCommonIdsRequest>(request).ConfigureAwait(true))?.Venues?.FirstOrDefault();

            if (venue != null)
            {
                // _id has no property, so it is written directly; Name and Description go through
                // their setters so bound controls refresh.
                this._id = venue.VenueId;
                Name = venue.Name;
                Description = venue.Description;
            }

            ModelLoaded?.Invoke(this, EventArgs.Empty);

        }

        public void LoadEditMode()
        {
            // A missing key yields a default pair with a null Value, which fails the int pattern
            // below, so no fetch starts; a value boxed as another numeric type is skipped the same
            // way.
            var idAsObject = this.AnotherArgs.FirstOrDefault(x => x.Key == "id").Value;

            if (idAsObject is int id)
            {
                GetVenue(id);
            }
        }

        public void LoadAddMode()
        {
            // Name is left as it is, so a fresh form starts with IsNameValid false.
            this.Description = string.Empty;
        }
    }
}
