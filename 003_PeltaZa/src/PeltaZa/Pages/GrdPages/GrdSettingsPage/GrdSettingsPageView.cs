/*
 * Builds the goods receipt settings form as labelled rows on a ListedPage, with
 * GrdSettingsPageModel as the binding source. Combo boxes list enum values with texts from
 * MessagesRepository, and number boxes edit the rates and the delivery cost. The model's enabling
 * flags switch controls on and off as the settings change. The constructor adds all rows to
 * _listedRowElements before calling Init and appends the button panel afterwards. Next is enabled
 * by IsSaveEnabled and navigates on, passing the model's document, which carries the settings.
 */
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using MELNOTIX.Libs.Common.Utils;
using BRIRAREN.Libs.Protos.Common.Protos;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace PeltaZa.Pages.GrdPages.GrdSettingsPage
{
    internal class GrdSettingsPageView : ListedPage<UxGrdSettings>, INavigationPage
    {
        public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
        public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }
        private GrdSettingsPageModel model = new();

        public GrdSettingsPageView()
        {
            // Every binding path below is relative, for example "uxGrdSettings.VatType", so it
            // resolves against this model.
            base.DataContext = model;
            CreateVatType();
            CreateVatRateRow();
            CreateDeliveryCostAllocationType();
            CreateDeliveryCost();
            CreateDeliveryVatType();
            CreateDeliveryVatRate();

            // Init runs after every Create call has filled _listedRowElements, and before the
            // button panel is added.
            this.Init();
            CreateBackNextButton();
        }

        private void CreateVatType()
        {
            ComboBox comboBox = new ComboBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment= VerticalAlignment.Top
            };

            // Each enum value is paired with the text stored under the key "VatType_" plus the
            // value name.
            List<ValueDisplayPair<EnumVatType, string>> ds = EnumUtils.ToList<EnumVatType>(true, null)
                .Select(enumValue => new ValueDisplayPair<EnumVatType, string>(enumValue, MessagesRepository.Instance.Get($"VatType_{enumValue}")))
                .ToList();

            comboBox.ItemsSource = ds;
            // The combo shows each pair's Display text and uses its Value as the selected value.
            comboBox.DisplayMemberPath = "Display";
            comboBox.SelectedValuePath = "Value";

            // SelectedValue binds two-way by default in WPF, so a pick writes VatType into the
            // settings and triggers the model's flag update.
            comboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("uxGrdSettings.VatType"));

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdSettingsPageView_VatType"), comboBox));
        }

        private void CreateVatRateRow()
        {
            NumberBoxPositiveControl numberCtrl = new NumberBoxPositiveControl
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top

            };

            numberCtrl.SetBinding(NumberBoxPositiveControl.ValueProperty, new Binding("uxGrdSettings.VatRate"));
            // The rate box is enabled only while VatType is neither NoVat nor Undefined.
            numberCtrl.SetBinding(NumberBoxPositiveControl.IsEnabledProperty, new Binding(nameof(model.IsVatRateNumberEnabled)));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdSettingsPageView_VatRate"), numberCtrl));
        }

        private void CreateDeliveryCostAllocationType()
        {
            ComboBox comboBox = new ComboBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            IList<EnumDeliveryCostAllocationType> enumDeliveryCostAllocationTypes = EnumUtils.ToList(true, new List<EnumDeliveryCostAllocationType>
            {
                EnumDeliveryCostAllocationType.Weight,
                EnumDeliveryCostAllocationType.Volume
            });

            List<ValueDisplayPair<EnumDeliveryCostAllocationType, string>> ds = enumDeliveryCostAllocationTypes
                .Select(enumValue => new ValueDisplayPair<EnumDeliveryCostAllocationType, string>(enumValue, MessagesRepository.Instance.Get($"DeliveryCostAllocationType_{enumValue}")))
                .ToList();

            comboBox.ItemsSource = ds;
            comboBox.DisplayMemberPath = "Display";
            comboBox.SelectedValuePath = "Value";

            comboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("uxGrdSettings.DeliveryCostAllocationType"));

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdSettingsPageView_DeliveryCostType"), comboBox));
        }

        private void CreateDeliveryCost()
        {
            NumberBoxPositiveControl numberCtrl = new NumberBoxPositiveControl
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top

            };

            numberCtrl.SetBinding(NumberBoxPositiveControl.ValueProperty, new Binding("uxGrdSettings.DeliveryCost"));
            // Disabled when the allocation is Value, Undefined or NoDeliveryCost.
            numberCtrl.SetBinding(NumberBoxPositiveControl.IsEnabledProperty, new Binding(nameof(model.IsDeliveryCostEnabled)));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdSettingsPageView_DeliveryCost"), numberCtrl));
        }

        private void CreateDeliveryVatType()
        {
            ComboBox comboBox = new ComboBox
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            List<ValueDisplayPair<EnumVatType, string>> ds = EnumUtils.ToList<EnumVatType>(true, null)
                .Select(enumValue => new ValueDisplayPair<EnumVatType, string>(enumValue, MessagesRepository.Instance.Get($"VatType_{enumValue}")))
                .ToList();

            comboBox.ItemsSource = ds;
            comboBox.DisplayMemberPath = "Display";
            comboBox.SelectedValuePath = "Value";

            comboBox.SetBinding(ComboBox.SelectedValueProperty, new Binding("uxGrdSettings.DeliveryVatType"));
            // Only NoDeliveryCost disables the delivery VAT type choice.
            comboBox.SetBinding(ComboBox.IsEnabledProperty, new Binding(nameof(model.IsDeliveryVatEnabled)));

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdSettingsPageView_DeliveryVatType"), comboBox));
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // The question is asked on every navigation away, whatever the destination and whether
            // or not anything was edited.
            return AlertsManager.ShowUnsavedDataMessageBox();
        }

        private void CreateDeliveryVatRate()
        {
            NumberBoxPositiveControl numberCtrl = new NumberBoxPositiveControl
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top
            };

            numberCtrl.SetBinding(NumberBoxPositiveControl.ValueProperty, new Binding("uxGrdSettings.DeliveryVatRate"));
            // Disabled for NoVat, for Undefined, or when there is no delivery cost.
            numberCtrl.SetBinding(NumberBoxPositiveControl.IsEnabledProperty, new Binding(nameof(model.IsDeliveryVatRateNumberEnabled)));
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdSettingsPageView_DeliveryVatRate"), numberCtrl));
        }

        private void CreateBackNextButton()
        {
            BackNextButtonsPanel buttonsPanel = new();
            // Only Next is offered; the back button is both hidden and disabled.
            buttonsPanel._backButton.Visibility = Visibility.Hidden;
            buttonsPanel.IsBackEnabled = false;
            // This stays in step because the model raises IsSaveEnabled after each settings
            // change.
            buttonsPanel.SetBinding(BackNextButtonsPanel.IsNextEnabledProperty, new Binding(nameof(model.IsSaveEnabled)));
            buttonsPanel.NextButtonClicked += BackNextButtonsPanel_NextButtonClicked;
            _grid.Children.Add(buttonsPanel);
            _grid.RowDefinitions.Add(new() { Height = new GridLength(50) });
            // Count - 1 is the 50-pixel row added just above, so the panel sits below all form
            // rows.
            Grid.SetRow(buttonsPanel, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(buttonsPanel, 2);
        }

        private void BackNextButtonsPanel_NextButtonClicked(object? sender, EventArgs e)
        {
            // nameof makes the key the string "uxGoodsReceiptDocument", which the receiving page
            // has to look up.
            List<KeyValuePair<string, object>> navigationargs = new()
            {
                new KeyValuePair<string, object>(nameof(model.uxGoodsReceiptDocument), model.uxGoodsReceiptDocument),
            };
            // The document passed on holds the same settings object that the form edited.
            GlobalNavigationManager.Navigate("/bookkeeping/grdsettingpageview/grdpageview", navigationargs);
        }
    }
}
