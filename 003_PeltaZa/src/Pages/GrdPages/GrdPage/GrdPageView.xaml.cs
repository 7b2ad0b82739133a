/*
 * Builds the form page for one goods receipt document: the constructor makes a GrdPageModel as
 * DataContext, appends labelled input rows bound to that model, calls the inherited Init, then
 * adds grid columns, a supplier switch button and back/next buttons. Navigation fills AnotherArgs,
 * and InitNavigation replaces the model's document with the one passed in. Next hands the model's
 * current document to the entries route under the same key. NavigatingAway lets the settings route
 * through without a prompt and otherwise returns the answer from the unsaved-data alert.
 */
using PeltaZa.BL.DTO.BookKeeping.Grd;
using PeltaZa.BL.Repository;
using PeltaZa.Converters;
using PeltaZa.Controls;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

namespace PeltaZa.Pages.GrdPages.GrdPage
{
    /// <summary>
    /// Meets INavigationPage through ConnectedNavigationRouteItem, AnotherArgs, InitNavigation and
    /// NavigatingAway, and builds its rows through ListedPage's _listedRowElements and _grid.
    /// </summary>
    internal class GrdPageView : ListedPage<UxGoodsReceiptDocument>, INavigationPage
    {
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        /// <summary>
        /// InitNavigation searches this list for the key "uxGoodsReceiptDocument"; it must be set
        /// before that call, because FirstOrDefault throws ArgumentNullException on a null list.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        /// <summary>
        /// One model instance serves as the DataContext and as the target of the switch button
        /// handlers, so both see the same state.
        /// </summary>
        GrdPageModel _model { get; set; }

        public GrdPageView()
        {
            _model = new GrdPageModel();

            // Every binding created below uses a path relative to this DataContext, for example
            // uxGoodsReceiptDocument.Notes.
            DataContext = _model;

            // Each call appends one labelled row to _listedRowElements, so the order of these
            // calls is the order of the rows in the list.
            ExternalDocumentNumberCreate();
            SupplierIdCreate();
            NotesCreate();
            DeliveryNoteNumberCreate();
            TransactionDate();
            DeliveryDate();

            // Runs only after all six rows have been appended.
            Init();

            // Adds a 5-pixel spacer column and an Auto column that sizes to its content.
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            CreateAddSupplierButton();

            CreateBackNextButton();
        }

        private void ExternalDocumentNumberCreate()
        {
            var textBox = new Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
            };

            // The path names the model's uxGoodsReceiptDocument and then the field, so a later
            // swap of the whole document in InitNavigation is picked up by the binding.
            textBox.SetBinding(Wpf.Ui.Controls.TextBox.TextProperty, $"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.ExternalDocumentNumber)}");

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdPageView_ExternalDocumentNumber"), textBox));
        }

        private void SupplierIdCreate()
        {
            var textBox = new Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                IsEnabled = false
            };

            // Binds to the model's SupplierName rather than to the document, and the box is
            // disabled, so users can't type a supplier here.
            textBox.SetBinding(Wpf.Ui.Controls.TextBox.TextProperty, $"{nameof(GrdPageModel.SupplierName)}");

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdPageView_Supplier"), textBox));
        }

        private void NotesCreate()
        {
            var textBox = new Wpf.Ui.Controls.TextBox
            {
                Width = 220,
                MinHeight = 190,
                MaxHeight = 190,
                VerticalAlignment = VerticalAlignment.Top,
                AcceptsReturn = true
            };

            // Wrapping together with AcceptsReturn lets multi-line notes stay inside the fixed
            // 190-pixel height.
            textBox.TextWrapping = TextWrapping.Wrap;
            textBox.AcceptsReturn = true;
            textBox.SetBinding(Wpf.Ui.Controls.TextBox.TextProperty, $"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.Notes)}");

            // This row gets an explicit 210-pixel length so the 190-pixel notes box fits.
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdPageView_Notes"), textBox) { DataGridLength = new GridLength(210, GridUnitType.Pixel) });
        }

        private void DeliveryNoteNumberCreate()
        {
            var textBox = new Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
            };

            textBox.SetBinding(Wpf.Ui.Controls.TextBox.TextProperty, $"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.DeliveryNoteNumber)}");

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdPageView_DeliveryNoteNumber"), textBox));
        }

        private void TransactionDate()
        {
            // Language comes from the session's language code, so the short date format follows
            // the user's culture.
            var datePicker = new DatePicker
            {
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                VerticalContentAlignment = VerticalAlignment.Center,
                Language = XmlLanguage.GetLanguage(UserSessionInfoRepository.Instance.CurrentSessionInfo.LanguageCode),
                Width = 220,
                MinWidth = 220,
                MaxWidth = 220,
                HorizontalAlignment = HorizontalAlignment.Center,
                SelectedDateFormat = DatePickerFormat.Short
            };

            // SelectedDate and DisplayDate both bind to TransactionDate through
            // DateOnlyToDateTimeConverter, so the picker shows the stored date and its calendar
            // opens on it.
            datePicker.SetBinding(DatePicker.SelectedDateProperty, new Binding($"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.TransactionDate)}")
            {
                Converter = new DateOnlyToDateTimeConverter()
            });

            datePicker.SetBinding(DatePicker.DisplayDateProperty, new Binding($"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.TransactionDate)}")
            {
                Converter = new DateOnlyToDateTimeConverter()
            });

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdPageView_TransactionDate"), datePicker));
        }

        private void DeliveryDate()
        {
            var datePicker = new DatePicker
            {
                Height = 40,
                VerticalAlignment = VerticalAlignment.Top,
                VerticalContentAlignment = VerticalAlignment.Center,
                Language = XmlLanguage.GetLanguage(UserSessionInfoRepository.Instance.CurrentSessionInfo.LanguageCode),
                Width = 220,
                MinWidth = 220,
                MaxWidth = 220,
                HorizontalAlignment = HorizontalAlignment.Center,
                SelectedDateFormat = DatePickerFormat.Short
            };

            // Same pattern as the transaction date, bound to DeliveryDate.
            datePicker.SetBinding(DatePicker.SelectedDateProperty, new Binding($"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.DeliveryDate)}")
            {
                Converter = new DateOnlyToDateTimeConverter()
            });

            datePicker.SetBinding(DatePicker.DisplayDateProperty, new Binding($"{nameof(GrdPageModel.uxGoodsReceiptDocument)}.{nameof(UxGoodsReceiptDocument.DeliveryDate)}")
            {
                Converter = new DateOnlyToDateTimeConverter()
            });

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("GrdPageView_DeliveryDate"), datePicker));
        }

        private void CreateBackNextButton()
        {
            var backNextButtonsPanel = new BackNextButtonsPanel();

            // Back navigates with null arguments.
            backNextButtonsPanel.BackButtonClicked += (_, _) => { GlobalNavigationManager.NavigateBack(null); };

            backNextButtonsPanel.NextButtonClicked += BackNextButtonsPanel_NextButtonClicked;

            _grid.Children.Add(backNextButtonsPanel);
            // Appends a 50-pixel row and puts the panel in it: with 6 rows before, the new row has
            // index 6, which is Count - 1 after the add.
            _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });
            Grid.SetRow(backNextButtonsPanel, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(backNextButtonsPanel, 2);
        }

        private void BackNextButtonsPanel_NextButtonClicked(object sender, EventArgs e)
        {
            // The key is the same string InitNavigation looks for, so a page reading AnotherArgs
            // the same way finds the document.
            var goodsDocumentData = new List<KeyValuePair<string, object>>()
            {
                new KeyValuePair<string, object>("uxGoodsReceiptDocument", _model.uxGoodsReceiptDocument)
            };

            GlobalNavigationManager.Navigate("/bookkeeping/grdsettingpageview/grdpageview/grdentriesview", goodsDocumentData);
        }

        public bool NavigatingAway(string destinationRoute)
        {
            // Exact string match; only the settings route skips the unsaved-data prompt.
            if (destinationRoute == "/bookkeeping/grdsettingpageview")
            {
                return true;
            }

            // Returns whatever the alert returns.
            return AlertsManager.ShowUnsavedDataMessageBox();
        }

        private void CreateAddSupplierButton()
        {
            // The first state shows an Add icon and the second an ArrowLeft icon, each 24 pixels.
            var button = new SwitchButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Add24, 24, false), new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.ArrowLeft24, 24, false))
            {
                VerticalAlignment = VerticalAlignment.Top,
            };

            // Each state's click goes to a handler on the model instead of the page.
            button.ClickedFirstState += _model.SwitchButton_ClickedFirstState;
            button.ClickedSecondState += _model.SwitchButton_ClickedSecondState;

            _grid.Children.Add(button);
            // Uses fixed grid indices, row 1 and column 4, instead of counting rows as the
            // back/next panel does.
            Grid.SetRow(button, 1);
            Grid.SetColumn(button, 4);
        }

        public void InitNavigation()
        {
            // A missing key gives the default pair with a null Value, and `as` also gives null for
            // a value of another type; in both cases the model keeps its own document.
            var uxGoodsReceiptDocument = AnotherArgs.FirstOrDefault(x => x.Key == "uxGoodsReceiptDocument").Value as UxGoodsReceiptDocument;

            if (uxGoodsReceiptDocument != null)
            {
                _model.uxGoodsReceiptDocument = uxGoodsReceiptDocument;
            }
        }
    }
}
