/*
 * Backs the manufacturer add/edit page. It holds a name and an id, loads an existing manufacturer
 * when the navigation args carry an int "id", and saves through ManageManufacturerService. In add
 * mode _id stays 0 and is sent as is. A save whose response has a positive first id navigates
 * back. Loading and saving are async void, so the view cannot await them.
 */
using PeltaZa.BL.DTO;
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.RequestWrappers;
using PeltaZa.Controls;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using System.Windows;

namespace PeltaZa.Pages.Manufacturers.ManufacturersActions.ManageManufacturers
{
    internal class ManageManufacturersModel : INotifyPropertyChanged
    {
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private string _name;
        /// <summary>
        /// Not bound to any control; set only by GetManufacturer and sent back on save.
        /// </summary>
        private int _id;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                // PropertyChanged has no default handler, so setting Name assumes a subscriber,
                // such as the view's binding, is already attached.
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        public void SaveClicked(object sender, EventArgs e)
        {
            SaveManufacturer();
        }

        private async void SaveManufacturer()
        {
            ManageManufacturerService manageManufacturerService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageManufacturerService>();
            UxManufacturer uxManufacturer = new UxManufacturer()
            {
                Name = _name,
                ManufacturerId = _id
            };

            UxCommonManageResponse uxManufacturerManageResponse = await manageManufacturerService.CallApiHubAsync<UxCommonManageResponse, UxManufacturer>(uxManufacturer).ConfigureAwait(true);

            // A null response, null Ids or an empty list keeps the page open; only a positive
            // first id goes back.
            if (uxManufacturerManageResponse?.Ids?.FirstOrDefault() > 0)
            {
                GlobalNavigationManager.NavigateBack();
            }
        }

        private async void GetManufacturer(int id)
        {
            GetManufacturerService getManufacturerService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetManufacturerService>();
            UxCommonIdsRequest uxManufacturerRequest = new UxCommonIdsRequest()
            {
                Ids = [id],
            };

            UxManufacturerResponse uxManufacturerResponse = await getManufacturerService.CallApiHubAsync<UxManufacturerResponse, UxCommonIdsRequest>(uxManufacturerRequest).ConfigureAwait(true);
            // When nothing comes back, the fields keep their current values.
            if (uxManufacturerResponse?.Manufacturer == null)
            {
                return;
            }
            _id = uxManufacturerResponse.Manufacturer.ManufacturerId;
            // Set through the property so the bound text box updates; _id is set directly because
            // nothing binds it.
            Name = uxManufacturerResponse.Manufacturer.Name;
        }


        public void LoadEditMode()
        {
            // AnotherArgs must be set. A missing "id" key gives a default pair whose Value is
            // null, so the check below fails and nothing loads.
            object objValue = AnotherArgs
                .FirstOrDefault(x => x.Key == "id")
                .Value;


            // Only an id boxed as int matches; a long or string id is ignored.
            if (objValue is int)
            {
                int id = (int)objValue;
                GetManufacturer(id);
            }
        }


        public void LoadAddMode()
        {

        }
    }
}
