/*
 * View model for adding or editing one supplier. In edit mode the view calls LoadEditMode, which
 * reads an "id" argument and fetches that supplier into _id and Name. Save sends the current _id
 * and Name to ManageSupplierService and navigates back when the reply carries a non-zero id. In
 * add mode _id stays 0.
 */
using PeltaZa.BL.DTO.BookKeeping.Warehouse;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using System.ComponentModel;
using System.Linq;

namespace PeltaZa.Pages.Suppliers.Actions.ManageSupplier;

internal class ManageSupplierModel : INotifyPropertyChanged
{
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

    private string _name;
    private int _id;

    public string Name
    {
        get
        { return _name; }
        set
        {
            _name = value;
            // Raising the notification lets the bound text box show the name that GetSupplier
            // loads asynchronously.
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(Name)));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public void SaveClicked(object sender, EventArgs e)
    {
        SaveSupplier();
    }

    /// <summary>
    /// Runs as async void from the click, so the caller does not wait for it. ConfigureAwait(true)
    /// resumes on the UI thread, where NavigateBack is then called.
    /// </summary>
    private async void SaveSupplier()
    {
        UxSupplier supplier = new()
        {
            Name = _name,
            SupplierId = _id
        };

        UxCommonManageResponse response = await ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageSupplierService>().CallApiHubAsync<UxCommonManageResponse, UxSupplier>(supplier).ConfigureAwait(true);

        // A null response, null Ids or an empty list all yield 0, and the page stays open. For
        // example, Ids = [17] navigates back, while Ids = [0] does not.
        if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
        {
            GlobalNavigationManager.NavigateBack();
        }
    }

    private async void GetSupplier(int id)
    {
        GetSupplierService getSupplierService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetSupplierService>();
        UxCommonIdsRequest request = new()
        {
            Ids = [id]
        };
        var res = await getSupplierService.CallApiHubAsync<UxSupplierResponse, UxCommonIdsRequest>(request).ConfigureAwait(true);
        if (res?.Supplier == null)
        {
            return;
        }

        // Storing the loaded id makes the next save target this existing supplier instead of
        // sending 0.
        _id = res.Supplier.SupplierId;
        Name = res.Supplier.Name;
    }

    public void LoadEditMode()
    {
        int id;

        // A missing "id" key gives a default pair with a null Value, which fails the int test, so
        // nothing is loaded.
        object objId = AnotherArgs.FirstOrDefault(x => x.Key == "id").Value;
        if (objId is int)
        {
            id = (int)objId;
            GetSupplier(id);
        }
    }
}
