/*
 * Holds the state behind the asset form: CurrentAsset, whose property changes are re-raised as a
 * change of CurrentAsset itself, and a HasChanges flag fed by an ObjectsChangeTracker. The view
 * binds to this object, wires the handlers below onto its controls and assigns switchButton before
 * any manufacturer search can run. GetAsset replaces CurrentAsset with an asset fetched by id, and
 * SaveAsset sends it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIRAREN.Libs.Protos.Common.Protos;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.BookKeeping.Warehouse.Assets;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.Controls;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Navigation.NavigationManagement;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;
using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.Pages.AssetsPage.Actions.ManageAsset
{
    internal class ManageAssetModel : INotifyPropertyChanged
    {
        public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }

        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, object>> AnotherArgs { get; set; }

        public UxAsset CurrentAsset { get; set; } = new UxAsset();

        public bool HasChanges { get; set; }

        public SwitchButton switchButton { get; set; }

        public ManageAssetModel()
        {
            CurrentAsset.PropertyChanged += CurrentAsset_PropertyChanged;
        }

        /// <summary>
        /// Clamps the entry: a negative or cleared value, say -3 or empty, becomes 0, and the
        /// binding is then pushed explicitly so the bound asset property receives the corrected
        /// value.
        /// </summary>
        public void NumberBox_ValueChanged(object sender, NumberBoxValueChangedEventArgs args)
        {
            if (args.NewValue < 0 || args.NewValue == null)
            {
                ((NumberBox)sender).Value = 0;
            }

            ((NumberBox)sender).GetBindingExpression(NumberBox.ValueProperty).UpdateSource();
        }

        private void CurrentAsset_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentAsset)));
        }

        public void SearchManufacturerButton_Clicked(object sender, EventArgs e)
        {
            var selectedItem = LiteSearchModalController.ShowLightSearchWindowDialog<UxLiteSearchItem>(
                EnumSearchType.Manufacturers,
                EnumField.ManufacturerName,
                isCustomDefaultSearch: false);

            // A null result means nothing was picked; the switch returns to its first state and
            // the asset keeps its previous manufacturer.
            if (selectedItem == null)
            {
                switchButton.SetFirstState();
                return;
            }

            CurrentAsset.ManufacturerName = selectedItem.Result;
            CurrentAsset.ManufacturerId = selectedItem.Id;
        }

        /// <summary>
        /// A ManufacturerId of 0 is what the view reads as no manufacturer.
        /// </summary>
        public void IconicButton_ClickedSecondState(object sender, EventArgs e)
        {
            CurrentAsset.ManufacturerName = "";
            CurrentAsset.ManufacturerId = 0;
        }

        #region PropertyChanged Handling

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The sender must be an ObjectsChangeTracker&lt;UxAsset&gt;; any other sender makes the
        /// cast yield null and the read throw.
        /// </summary>
        public void _objectsChangeTracker_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            HasChanges = (sender as ObjectsChangeTracker<UxAsset>).HasChanges;
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(HasChanges)));
        }

        #endregion

        #region Requests

        public async Task<UxAsset> GetAsset(int id)
        {
            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<GetAssetService>();
            UxCommonIdsRequest request = new UxCommonIdsRequest { Ids = new List<int> { id } };

            // The result is the first asset, or null when the response or its Assets list is null
            // or empty; the change notice makes bindings re-read the new object.
            UxAssetResponse response = await service.CallApiHubAsync<UxAssetResponse, UxCommonIdsRequest>(request).ConfigureAwait(true);
            CurrentAsset = response?.Assets?.FirstOrDefault();
            PropertyChanged(this, new PropertyChangedEventArgs(nameof(CurrentAsset)));

            return CurrentAsset;
        }

        public async Task<bool> SaveAsset()
        {
            var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageAssetRequestService>();
            UxManageAssetRequest request = new UxManageAssetRequest { Asset = CurrentAsset };

            // True only when the response carries at least one id; an empty Ids list counts as a
            // failed save.
            UxCommonManageResponse response = await service.CallApiHubAsync<UxCommonManageResponse, UxManageAssetRequest>(request).ConfigureAwait(true);

            return response.Ids.Count != 0;
        }

        #endregion
    }
}
