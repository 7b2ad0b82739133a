/*
 * Builds the center column of the cash desk page, a four-row grid of paired buttons above a
 * one-column summary table, and keeps those buttons in step with the cart and the summary rows.
 * The cash and card buttons store the selected payment type, while prepay, return, pay,
 * pay-with-rest and credit enter an action mode. Changes to the cart list refresh the clear,
 * totals and credit states, and changes to the top-left items refresh the credit state. Summary
 * rows are read by fixed index constants, and most reads fall back to zero when a row cannot be
 * read. Each Update method guards against its button or row being missing.
 */
namespace PeltaZa.Pages.CashDesks
{
    using MELNOTIX.Libs.Common;
    using PeltaZa.BL;
    using PeltaZa.BL.Repository;
    using PeltaZa.Controls;
    using PeltaZa.Controls.Common;
    using PeltaZa.Controls.ThemesControlsWatchers.Wrappers.SfDataGridWrappers;
    using PeltaZa.Handlers;
    using PeltaZa.Handlers.Fonts;
    using PeltaZa.Handlers.Themes;
    using BRIRAREN.Libs.BookKeeping;
    using BRIRAREN.Libs.Sessions;
    using Microsoft.Extensions.DependencyInjection;
    using System;
    using System.Collections.Specialized;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Google.Protobuf.Collections;
    using PeltaZa.Navigation.NavigationManagement;
    using Syncfusion.UI.Xaml.Grid;
    using Syncfusion.Windows.Shared;
    using Wpf.Ui.Controls;
    using Button = Wpf.Ui.Controls.Button;
    using Grid = System.Windows.Controls.Grid;
    using Page = System.Windows.Controls.Page;
    using TextBlock = System.Windows.Controls.TextBlock;
    using UserControl = System.Windows.Controls.UserControl;

    internal partial class CashDeskView : Page, INavigationPage
    {
        /// <summary>
        /// Needs _model, _centerSummaryItems and _mainGrid to exist already, since it reads the
        /// model's collections, binds the summary table and places itself in row 1, column 1 of the
        /// main grid.
        /// </summary>
        private void CreateCenterButtonsPanel()
        {
            this._centerOuterGrid = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Margin = new Thickness(8),
            };
            // Star weights 1.85 and 1.15 give the buttons about 62 percent of the height (1.85 of
            // 3.0) and the summary table about 38 percent.
            this._centerOuterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.85, GridUnitType.Star) });
            this._centerOuterGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1.15, GridUnitType.Star) });

            this._buttonsRoot = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };

            // Four equal rows, each filled below by a two-column grid holding one pair of buttons.
            for (var i = 0; i < 4; i++)
            {
                this._buttonsRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }

            this._row0 = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._row0.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this._row0.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            this._btnCash = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_Cash"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            // Choosing cash or card only stores the payment type; the refresh then restyles both
            // buttons and the buttons that depend on the type.
            this._btnCash.Click += (_, __) =>
            {
                this._selectedPaymentType = EnumPaymentType.Cash;
                UpdatePaymentButtonsState();
            };
            Grid.SetColumn(this._btnCash, 0);
            this._row0.Children.Add(this._btnCash);

            this._btnCard = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_Card"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._btnCard.Click += (_, __) =>
            {
                this._selectedPaymentType = EnumPaymentType.Card;
                UpdatePaymentButtonsState();
            };
            Grid.SetColumn(this._btnCard, 1);
            this._row0.Children.Add(this._btnCard);

            this._buttonsRoot.Children.Add(this._row0);
            Grid.SetRow(this._row0, 0);

            this._row1 = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._row1.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this._row1.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            this._btnPrepay = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_Prepay"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            // Prepay and return only switch the center panel into their action mode; the work
            // happens when the action is confirmed.
            this._btnPrepay.Click += async (_, __) =>
            {
                EnterActionMode(ActionMode.Prepay);
                await Task.CompletedTask;
            };
            // The Tag carries the user permission value tied to this button, for code that reads
            // element tags.
            this._btnPrepay.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.CashDesksActionPerform };
            Grid.SetColumn(this._btnPrepay, 0);
            this._row1.Children.Add(this._btnPrepay);

            this._btnReturn = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_Return"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._btnReturn.Click += async (_, __) =>
            {
                EnterActionMode(ActionMode.Return);
                await Task.CompletedTask;
            };
            this._btnReturn.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.CashDesksReturnPerform };
            Grid.SetColumn(this._btnReturn, 1);
            this._row1.Children.Add(this._btnReturn);

            this._buttonsRoot.Children.Add(this._row1);
            Grid.SetRow(this._row1, 1);

            this._row2 = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._row2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this._row2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // UpdatePayToPayButtonUI replaces this label with the amount to pay; 0.00 is only the
            // text shown before the first refresh.
            this._btnPay200 = new Button
            {
                Content = $"{MessagesRepository.Instance.Get("CashDeskView_Pay")}: 0.00",
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._btnPay200.Click += (_, __) =>
            {
                EnterActionMode(ActionMode.Pay);
            };
            this._btnPay200.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.CashDesksActionPerform };
            Grid.SetColumn(this._btnPay200, 0);
            this._row2.Children.Add(this._btnPay200);

            this._btnPayWithRest = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_PayWithRest"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._btnPayWithRest.Click += (_, __) =>
            {
                EnterActionMode(ActionMode.PayWithRest);
            };
            this._btnPayWithRest.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.CashDesksActionPerform };
            Grid.SetColumn(this._btnPayWithRest, 1);
            this._row2.Children.Add(this._btnPayWithRest);

            this._buttonsRoot.Children.Add(this._row2);
            Grid.SetRow(this._row2, 2);

            this._row3 = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._row3.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this._row3.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            this._btnClearCenter = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_ClearCart"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            // Clearing the cart raises CollectionChanged, which refreshes the clear, totals and
            // credit states below; an exception from Clear is ignored.
            this._btnClearCenter.Click += (_, __) =>
            {
                try
                {
                    this._model.RCartRatesList.Clear();
                }
                catch { }
            };
            Grid.SetColumn(this._btnClearCenter, 0);
            this._row3.Children.Add(this._btnClearCenter);

            this._btnCredit = new Button
            {
                Content = MessagesRepository.Instance.Get("CashDeskView_Credit"),
                Margin = new Thickness(6, 0, 6, 6),
                CornerRadius = new CornerRadius(6),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            this._btnCredit.Click += (_, __) =>
            {
                EnterActionMode(ActionMode.Credit);
            };
            this._btnCredit.Tag = new ElementTagDataModel { AccessEnumUserPermission = EnumUserPermission.CashDesksActionPerform };
            Grid.SetColumn(this._btnCredit, 1);
            this._row3.Children.Add(this._btnCredit);

            this._buttonsRoot.Children.Add(this._row3);
            Grid.SetRow(this._row3, 3);

            // Early refresh so the clear and credit buttons start in the right state before any
            // collection change.
            this.UpdateClearButtonState();
            this.UpdateCreditButtonState();

            // Handlers are attached only when a collection reports its changes; otherwise these
            // buttons refresh only through other calls to the Update methods.
            if (this._model.RCartRatesList is INotifyCollectionChanged ncc)
                ncc.CollectionChanged += (_, __) =>
                {
                    this.UpdateClearButtonState();
                    this.UpdateTotalsFromCart();
                    this.UpdateCreditButtonState();
                };

            // The credit button also depends on the top-left items, so a change there refreshes
            // credit alone.
            if (this._model.TopLeftItems is INotifyCollectionChanged ncc2)
                ncc2.CollectionChanged += (_, __) =>
                {
                    this.UpdateCreditButtonState();
                };

            _ = this._centerOuterGrid.Children.Add(this._buttonsRoot);
            Grid.SetRow(this._buttonsRoot, 0);

            var centerBorder = new Border
            {
                BorderThickness = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Padding = new Thickness(0),
            };

            this._centerSfDataGrid = new SfDataGrid
            {
                AutoGenerateColumns = false,
                HeaderRowHeight = 30,
                RowHeight = 30,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Padding = new Thickness(0, 0, 10, 0),
                FontFamily = FontsController.MainAppFont,
                AllowSorting = false,
            };
            // Adds two units to the grid's current font size.
            this._centerSfDataGrid.FontSize += 2;

            // Registers the table with the theme controller and with the data grid theme watcher,
            // tagged with the cash desks page.
            SfThemesController.AddThemedElement(this._centerSfDataGrid);
            Controls.ThemesControlsWatcher.SfDataGridThemeWatcher.AddSfDataGrid(new SfDataGridCommonWrapper(this._centerSfDataGrid, BL.Attributes.EnumPages.EnumCashDesks));

            // Column 1: Name/Surname
            this._nameHeaderColumn = new GridTemplateColumn
            {
                MappingName = "Name",
                HeaderText = MessagesRepository.Instance.Get("CashDeskView_NameSurname"),
                ColumnSizer = GridLengthUnitType.Star,
            };
            // Cell template: one Grid with the name on the left and the value right-aligned on the
            // right, separated by a star column.
            var dt = new DataTemplate();
            var factory = new FrameworkElementFactory(typeof(System.Windows.Controls.Grid));
            var col0 = new FrameworkElementFactory(typeof(ColumnDefinition));
            col0.SetValue(ColumnDefinition.WidthProperty, new GridLength(0, GridUnitType.Auto));
            var col1 = new FrameworkElementFactory(typeof(ColumnDefinition));
            col1.SetValue(ColumnDefinition.WidthProperty, new GridLength(1, GridUnitType.Star));
            var col2 = new FrameworkElementFactory(typeof(ColumnDefinition));
            col2.SetValue(ColumnDefinition.WidthProperty, new GridLength(0, GridUnitType.Auto));
            // Each cell Grid gets its three columns (auto, star, auto) when it loads; the Count
            // check keeps a reloaded cell from getting a second set.
            factory.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler((s, e) =>
            {
                if (s is System.Windows.Controls.Grid g && g.ColumnDefinitions.Count == 0)
                {
                    g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) });
                    g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(0, GridUnitType.Auto) });
                }
            }));

            var txtName = new FrameworkElementFactory(typeof(TextBlock));
            txtName.SetBinding(TextBlock.TextProperty, new Binding("Name"));
            txtName.SetValue(Grid.ColumnProperty, 0);
            txtName.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            txtName.SetValue(TextBlock.FontFamilyProperty, FontsController.MainAppFont);

            var txtValue = new FrameworkElementFactory(typeof(TextBlock));
            // Two decimals in the current culture: 3.5 shows as 3.50, or as 3,50 where a comma is
            // the decimal separator.
            var valueB = new Binding("Value") { StringFormat = "F2", ConverterCulture = CultureInfo.CurrentCulture };
            txtValue.SetBinding(TextBlock.TextProperty, valueB);
            txtValue.SetValue(Grid.ColumnProperty, 2);
            txtValue.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            txtValue.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
            txtValue.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 10, 0));
            txtValue.SetValue(TextBlock.FontFamilyProperty, FontsController.MainAppFont);

            factory.AppendChild(txtName);
            factory.AppendChild(txtValue);
            dt.VisualTree = factory;
            this._nameHeaderColumn.CellTemplate = dt;

            this._centerSfDataGrid.Columns.Add(this._nameHeaderColumn);

            // The summary rows come from _centerSummaryItems, which the Update methods read by row
            // index.
            this._centerSfDataGrid.ItemsSource = this._centerSummaryItems;
            centerBorder.Child = this._centerSfDataGrid;
            // The border copies the grid's background as it is at this moment.
            centerBorder.Background = this._centerSfDataGrid.Background;

            _ = this._centerOuterGrid.Children.Add(centerBorder);

            Grid.SetRow(centerBorder, 1);
            _ = this._mainGrid.Children.Add(this._centerOuterGrid);
            Grid.SetRow(this._centerOuterGrid, 1);
            Grid.SetColumn(this._centerOuterGrid, 1);

            // Sets the starting state of the payment, pay, return and credit buttons now that
            // every button exists.
            this.UpdatePaymentButtonsState();
            this.UpdatePayToPayButtonUI();

            this.UpdateReturnButtonState();
            this.UpdateCreditButtonState();
        }
    
        /// <summary>
        /// Credit is enabled only when there are top-left items and the to-pay row is zero within
        /// 0.0001. With two items, to-pay 0.00005 enables it and to-pay 0.01 disables it. If the
        /// to-pay row cannot be read, toPay stays 0 and only the items decide.
        /// </summary>
        private void UpdateCreditButtonState()
        {
            if (this._btnCredit == null) return;
            try
            {
                var hasTopLeft = false;
                try
                {
                    hasTopLeft = this._model?.TopLeftItems?.Count > 0;
                }
                catch
                {
                    hasTopLeft = false;
                }

                var toPay = 0f;
                try
                {
                    toPay = this._centerSummaryItems[RowIdxToPay].Value;
                }
                catch { }

                this._btnCredit.IsEnabled = hasTopLeft && Math.Abs(toPay) < 0.0001f;
                // The button stays visible in every case; only its enabled state changes.
                this._btnCredit.Visibility = Visibility.Visible;
            }
            catch
            {
                this._btnCredit.IsEnabled = false;
            }
        }
    
        /// <summary>
        /// Return is shown only when the balance row is above zero, and enabled only then and with
        /// a non-card payment type. Balance 5.00 with cash shows it enabled, with card shows it
        /// disabled, and balance 0 hides it. When the row cannot be read, nothing changes.
        /// </summary>
        private void UpdateReturnButtonState()
        {
            try
            {
                var payTotal = this._centerSummaryItems[RowIdxBalance].Value;
                if (this._btnReturn != null)
                {
                    this._btnReturn.Visibility = payTotal > 0 ? Visibility.Visible : Visibility.Collapsed;
                    var canReturnByPayment = this._selectedPaymentType != EnumPaymentType.Card;
                    this._btnReturn.IsEnabled = payTotal > 0 && canReturnByPayment;
                }
            }
            catch { }
        }

        /// <summary>
        /// Caption for the confirm area of each mode; prepay uses its own add-prepay text rather
        /// than the button's text.
        /// </summary>
        private string GetActionLabel(ActionMode mode)
        {
            return mode switch
            {
                ActionMode.Prepay => MessagesRepository.Instance.Get("CashDeskView_AddPrepay"),
                ActionMode.Return => MessagesRepository.Instance.Get("CashDeskView_Return"),
                ActionMode.Pay => MessagesRepository.Instance.Get("CashDeskView_Pay"),
                ActionMode.PayWithRest => MessagesRepository.Instance.Get("CashDeskView_PayWithRest"),
                ActionMode.Credit => MessagesRepository.Instance.Get("CashDeskView_Credit"),
                _ => MessagesRepository.Instance.Get("CashDeskView_Action"),
            };
        }

        /// <summary>
        /// Amount text for the confirm area, with two decimals. Pay shows the larger of to-pay and
        /// input, so to-pay 12.50 and input 20.00 give 20.00. Credit shows the total row, and other
        /// modes take the amount from GetCalcAmountF2. Unreadable rows count as 0.
        /// </summary>
        private string GetActionAmountF2(ActionMode mode)
        {
            if (mode == ActionMode.Pay)
            {
                var toPay = 0d;
                var payTotal = 0d;
                try { toPay = this._centerSummaryItems[RowIdxToPay].Value; }
                catch { toPay = 0; }
                try { payTotal = this._centerSummaryItems[RowIdxInput].Value; }
                catch { payTotal = 0; }

                return Math.Max(toPay, payTotal).ToString("F2", CultureInfo.CurrentCulture);
            }

            if (mode == ActionMode.Credit)
            {
                var toPay = 0d;
                try { toPay = this._centerSummaryItems[RowIdxTotal].Value; }
                catch { toPay = 0; }
                return toPay.ToString("F2", CultureInfo.CurrentCulture);
            }

            return this.GetCalcAmountF2();
        }

        /// <summary>
        /// Uses the same larger-of rule as GetActionAmountF2 for Pay, so the button and the confirm
        /// area show the same amount; with both rows at 0 the button is disabled.
        /// </summary>
        private void UpdatePayToPayButtonUI()
        {
            if (this._btnPay200 == null) return;

            var toPay = 0d;
            var payTotal = 0d;
            try { toPay = this._centerSummaryItems[RowIdxToPay].Value; }
            catch { toPay = 0; }
            try { payTotal = this._centerSummaryItems[RowIdxInput].Value; }
            catch { payTotal = 0; }

            var desired = Math.Max(toPay, payTotal);
            this._btnPay200.Content = $"{MessagesRepository.Instance.Get("CashDeskView_Pay")}: {desired.ToString("F2", CultureInfo.CurrentCulture)}";
            this._btnPay200.IsEnabled = desired > 0;

            try
            {
                // Also refreshes pay-with-rest, ignoring any exception it throws.
                this.UpdatePayWithRestButtonUI();
            }
            catch { }
        }

        /// <summary>
        /// Clear is enabled only when the cart holds at least one rate; a null model or list, or an
        /// exception, disables it.
        /// </summary>
        private void UpdateClearButtonState()
        {
            if (this._btnClearCenter == null) return;
            try
            {
                var count = 0;
                var coll = this._model?.RCartRatesList;
                if (coll != null)
                {
                    count = coll.Count;
                }

                this._btnClearCenter.IsEnabled = count > 0;
            }
            catch
            {
                this._btnClearCenter.IsEnabled = false;
            }
        }

        /// <summary>
        /// Restyles the cash and card pair from _selectedPaymentType, then refreshes the buttons
        /// that depend on it.
        /// </summary>
        private void UpdatePaymentButtonsState()
        {
            if (this._btnCash == null || this._btnCard == null) return;

            var isPosConfigured = IsPosConfigured();
            // Card cannot stay selected without a configured POS, so the selection falls back to
            // cash.
            if (!isPosConfigured && this._selectedPaymentType == EnumPaymentType.Card)
            {
                this._selectedPaymentType = EnumPaymentType.Cash;
            }

            if (this._selectedPaymentType == EnumPaymentType.Cash)
            {
                this._btnCash.IsEnabled = true;
                // The selected cash button keeps its enabled look but takes no clicks; card stays
                // clickable only while a POS is configured.
                this._btnCash.IsHitTestVisible = false;
                this._btnCash.Appearance = ControlAppearance.Primary;
                this._btnCard.IsEnabled = isPosConfigured;
                this._btnCard.IsHitTestVisible = isPosConfigured;
                this._btnCard.Appearance = ControlAppearance.Secondary;
            }
            else if (this._selectedPaymentType == EnumPaymentType.Card)
            {
                // With card selected, card stays clickable only while a POS is configured, and
                // cash stays clickable to switch back.
                this._btnCard.IsEnabled = isPosConfigured;
                this._btnCard.IsHitTestVisible = isPosConfigured;
                this._btnCard.Appearance = ControlAppearance.Primary;
                this._btnCash.IsEnabled = true;
                this._btnCash.IsHitTestVisible = true;
                this._btnCash.Appearance = ControlAppearance.Secondary;
            }
            else
            {
                // Any other payment type leaves both buttons unselected.
                this._btnCash.IsEnabled = true;
                this._btnCard.IsEnabled = isPosConfigured;
                this._btnCash.IsHitTestVisible = true;
                this._btnCard.IsHitTestVisible = isPosConfigured;
                this._btnCash.Appearance = ControlAppearance.Secondary;
                this._btnCard.Appearance = ControlAppearance.Secondary;
            }

            this.UpdatePayWithRestButtonUI();

            // Return depends on the payment type, so it is refreshed after every payment type
            // change.
            this.UpdateReturnButtonState();
        }
    }
}
