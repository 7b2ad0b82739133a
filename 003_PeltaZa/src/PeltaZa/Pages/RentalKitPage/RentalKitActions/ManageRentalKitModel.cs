/*
 * Keeps the rental kit request the view edits, decides whether saving is allowed by comparing the
 * request's Name with InitialName, and sends the request through a service resolved from the
 * application-wide service provider. Every property change on the request is re-raised from the
 * model, followed by an IsSaveButtonEnabled change, so bindings that go through the model stay
 * current.
 */
using PeltaZa.BL.DTO.BookKeeping.RentalKit;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PeltaZa.Pages.RentalKitPage.RentalKitActions
{
    // Model class for managing rental kit data and UI interactions
    internal class ManageRentalKitModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays empty when adding a kit, so any non-empty name enables saving; in edit mode the
        /// view copies the loaded name here, e.g. "Kit A" with Name "Kit A" keeps saving disabled.
        /// </summary>
        public string InitialName = string.Empty;
        public bool IsSaveButtonEnabled => InitialName != uxManageRentalKitRequest.Name;
        // Constructor: subscribes to property changes on the request DTO
        // and forwards them to the model’s own PropertyChanged event with IsSaveButtonEnabled  
        public ManageRentalKitModel()
        {
            uxManageRentalKitRequest.PropertyChanged += UxManageRentalKitRequest_PropertyChanged;
        }
        private void UxManageRentalKitRequest_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSaveButtonEnabled)));
        }
        /// <summary>
        /// Forwarding is wired only to the instance created here; an object assigned later has no
        /// handler attached by this class.
        /// </summary>
        public UxManageRentalKitRequest uxManageRentalKitRequest { get; set; } = new UxManageRentalKitRequest();
        public event PropertyChangedEventHandler? PropertyChanged;

        public async void SaveRentalKit()
        {
            ManageRentalKitService manageRentalKitService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageRentalKitService>();
            // ConfigureAwait(true) resumes on the captured context, so the navigation below runs
            // there.
            var x = await manageRentalKitService.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, UxManageRentalKitRequest>(uxManageRentalKitRequest).ConfigureAwait(true);
            // A null response, null or empty Ids, or a first id of 0 all count as not saved and
            // leave the page open.
            if ((x?.Ids?.FirstOrDefault() ?? 0) != 0)
            {
                GlobalNavigationManager.NavigateBack(null);
            }
        }
    }
}
