/*
 * Drives the cash desk's calculator panel, the pay-with-rest button and the top-left cart list.
 * Calculator edits raise CalcControl events that update _calcText/_calcFloat, then write the input
 * row of _centerSummaryItems, which refreshes the pay-with-rest and pay-to-pay buttons. The cart
 * is an ItemsControl bound to TopLeftItems, and clicks on its cards go to OnCartClicked. Each
 * collection change queues a pulse animation for every rate whose parsed count rose, with
 * _lastCountByRateId carrying the previous counts between runs. CreateTopLeftListView and
 * CreateRightCalculatorPanel both add to _mainGrid, so it must exist before they run, and
 * AnimateIncreasedCounts does nothing until the list view has been built.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Handlers.Themes;
using PeltaZa.Navigation.NavigationManagement;
using BRIRAREN.Libs.BookKeeping;

namespace PeltaZa.Pages.CashDesks
{
    internal partial class CashDeskView : Page, INavigationPage
    {
        #region Top-Left

        /// <summary>
        /// Derives the change as input minus amount to pay, clamped at zero, and shows it with the
        /// input on the button; it runs after every calculator change through
        /// UpdateInputRowFromCalc(float).
        /// </summary>
        private void UpdatePayWithRestButtonUI()
        {
            // The button may not exist yet when calculator or summary updates arrive early, so
            // those calls do nothing.
            if( _btnPayWithRest is null )
            {
                return;
            }

            // Cash payment type is not relevant here, so hide button
            if( _selectedPaymentType == BRIRAREN.Libs.BookKeeping.EnumPaymentType.Cash )
            {
                // Collapsed takes the button out of layout entirely instead of leaving an empty
                // gap.
                _btnPayWithRest.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }

            _btnPayWithRest.Visibility = System.Windows.Visibility.Visible;

            // Values used by this method are taken from known/expected indices:
            // 2 = input (can be overridden by user calculation)
            // 3 = total
            double total = 0d;
            double input = 0d;
            // Any failure reading the summary row, such as an unpopulated or too short collection,
            // counts as zero instead of breaking the UI refresh.
            try
            {
                total = _centerSummaryItems[RowIdxToPay].Value;
            }
            catch
            {
                total = 0d;
            }

            try
            {
                input = _centerSummaryItems[RowIdxInput].Value;
            }
            catch
            {
                input = 0d;
            }

            // Clamping means an input below the amount to pay shows a change of 0 rather than a
            // negative amount.
            var rest = input - total;
            if( rest < 0d )
            {
                rest = 0d;
            }

            // If total is zero (e.g. no items in cart), disable.
            var totalZero = Math.Abs(rest - input) < 0.0001;
            // rest equals input only when nothing was subtracted, which is the zero-total case.
            // Example: input 50, total 32.5 gives rest 17.5 and an enabled button; input 20, total
            // 0 gives rest 20, so totalZero is true and the button is disabled; input 10, total 30
            // gives rest 0, which is also disabled.
            var enabled = rest > 0d && !totalZero;

            _btnPayWithRest.IsEnabled = enabled;

            // Content is rebuilt on every call, so the displayed figures always match the latest
            // input and total.
            _btnPayWithRest.Content = BuildPayWithRestContent(input, rest); 
        }

        /// <summary>
        /// Returns a vertical two-line panel: the input amount, then the localized rest label
        /// followed by the change. Both use two decimals in the current culture, so input 50 and
        /// rest 17.5 show 50 and 17.5 with two decimals after the culture's separator.
        /// </summary>
        private static UIElement BuildPayWithRestContent(double input, double rest)
        {
            var panel = new System.Windows.Controls.StackPanel
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };

            var tb1 = new System.Windows.Controls.TextBlock
            {
                Text = input.ToString("F2", System.Globalization.CultureInfo.CurrentCulture),
                TextAlignment = System.Windows.TextAlignment.Center,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                Padding = new System.Windows.Thickness(0, 0, 0, 3)
            };

            var restText = MessagesRepository.Instance.Get("CashDeskView_Rest");
            var tb2 = new System.Windows.Controls.TextBlock
            {
                Text = restText + ": " + rest.ToString("F2", System.Globalization.CultureInfo.CurrentCulture),
                TextAlignment = System.Windows.TextAlignment.Center,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center
            };

            panel.Children.Add(tb1);
            panel.Children.Add(tb2);
            return panel;
        }

        // Build the calculator panel (Row=1, Col=2)
        private void CreateRightCalculatorPanel()
        {
            // The theme background is read once here, so a later theme switch does not repaint
            // this container unless it is rebuilt.
            var container = new System.Windows.Controls.Grid()
            {
                Background = PeltaZa.Handlers.Themes.ThemeModeController.GetCurrentThemeBackgroundBrush(),
                Margin = new Thickness( 8, 8, 8, 8 )
            };

            // Kept in a field so the container can be reached after creation; the calculator is
            // its only child.
            _rightCalcContainer = container;

            // CalcControl instance
            _calcControl = new CalcControl
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };

            // Seeds the new control with the persisted values, so a rebuilt panel shows what was
            // typed before instead of starting blank.
            _calcControl.InputText = _calcText;
            _calcControl.InputFloat = _calcFloat;

            // Subscribe to calculator value-change events
            _calcControl.InputTextChanged += ( _, text ) =>
            {
                // A null text is stored as empty, so later parsing never meets null from this
                // path.
                _calcText = text ?? string.Empty;
                // The text path parses _calcText through ParseCalcFloat, while the float path
                // below passes the event value straight through; both end in the same row update
                // and action-button refresh.
                UpdateInputRowFromCalc();
                UpdateActionButtonAmount();
            };

            _calcControl.InputFloatChanged += ( _, val ) =>
            {
                _calcFloat = val;
                UpdateInputRowFromCalc(val);
                UpdateActionButtonAmount();
            };

            _rightCalcContainer.Children.Add(_calcControl);

            // Row 1, column 2 of _mainGrid; the cart list occupies column 0 of the same row.
            _mainGrid.Children.Add(_rightCalcContainer);
            System.Windows.Controls.Grid.SetRow(_rightCalcContainer, 1);
            System.Windows.Controls.Grid.SetColumn(_rightCalcContainer, 2);
        }

        // Clears the persisted calculator/input so it is not carried over to the next UI / DB item
        private void ClearCalculator()
        {
            // Any exception while resetting is swallowed, so clearing can run at any point without
            // interrupting the caller.
            try
            {
                _calcText = string.Empty;
                _calcFloat = 0f;

                // The persisted fields are reset even when the control has not been created, so a
                // later CreateRightCalculatorPanel seeds it empty.
                if( _calcControl != null )
                {
                    _calcControl.InputText = string.Empty;
                    _calcControl.InputFloat = 0f;
                }

                // Keep the internal input row (index 2) in sync
                UpdateInputRowFromCalc(0f);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formats the current calculator amount with two decimals for display, preferring the
        /// stored float and parsing the text only when the float is zero.
        /// </summary>
        private string GetCalcAmountF2()
        {
            var f = _calcFloat;
            // Zero is treated as "no float value", so a text such as 12 with _calcFloat 0 yields
            // 12 with two decimals; text that does not parse yields zero.
            if (f == 0f)
            {
                if (!float.TryParse(_calcText ?? string.Empty, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out f))
                {
                    f = 0f;
                }
            }

            // The current culture sets the decimal separator, matching the culture used when
            // parsing.
            return f.ToString("F2", System.Globalization.CultureInfo.CurrentCulture);
        }

        // Safe parse from stored text
        private void UpdateInputRowFromCalc()
        {
            // Used by the text-changed handler, where only _calcText is fresh.
            UpdateInputRowFromCalc(ParseCalcFloat());
        }

        // Safe parse from stored text
        private float ParseCalcFloat()
        {
            // The order is the reverse of GetCalcAmountF2: the text wins, and _calcFloat is used
            // only when the text is empty or does not parse as a culture-formatted number.
            if (!float.TryParse(_calcText ?? string.Empty, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out var value))
            {
                value = _calcFloat;
            }

            return value;
        }

        // Update the numeric input row (index 2) in the left summary with the calc value
        private void UpdateInputRowFromCalc( float value )
        {
            // Only the input row is written; the amount-to-pay row is left as it is so both stay
            // independent.
            try
            {
                // index 2 bleibt die eingegebene Summe (Input)
                _centerSummaryItems[RowIdxInput].Value = value;
                // Summenwert bleibt in index 3 (nicht überschreiben)
            }
            catch
            {
                // ignore if collection not yet initialized
            }
            finally
            {
                // The finally block refreshes the buttons even when the write failed, so they
                // always reflect whatever the rows currently hold.
                UpdatePayWithRestButtonUI();
                UpdatePayToPayButtonUI();
            }
        }



        /// <summary>
        /// Event if item added or removed
        /// </summary>
        private void TopLeftItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Dispatch the animation work to the dispatcher so it runs after layout updates
            Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(AnimateIncreasedCounts));
        }

        /// <summary>
        /// Parses the current count of each rate from the cart items, pulses the card of every rate
        /// whose count went up since the last run, then stores the counts for the next comparison.
        /// </summary>
        private void AnimateIncreasedCounts()
        {
            if( _cartItemsControl == null )
            {
                return;
            }

            // Build current mapping: RateId -> Count (parsed from CenterText)
            var currentCounts = new Dictionary<int, int>();
            // If two items share a RateId, the later one's count overwrites the earlier one in the
            // dictionary.
            foreach( CashDeskTripleTextItem t in _model.TopLeftItems )
            {
                if( t?.ConnectedObject is UxRate rate )
                {
                    var count = ParseCount(t.CenterText);
                    // Items whose ConnectedObject is not a UxRate are ignored, so they never
                    // animate.
                    currentCounts[rate.RateId] = count;
                }
            }

            // For each rate that increased, animate its corresponding CardAction
            foreach( var kvp in currentCounts )
            {
                var rateId = kvp.Key;
                var count = kvp.Value;

                int lastCount;
                // A rate missing from the previous run leaves lastCount at 0, so a newly added
                // rate with count 1 animates. Example: previous {5:2}, now {5:3, 7:1} animates
                // both rates, while a drop from 3 to 2 animates nothing.
                _lastCountByRateId.TryGetValue(rateId, out lastCount);

                if( count > lastCount )
                {
                    // Find the data item in the model list that has this RateId
                    var dataItem = _model.TopLeftItems.FirstOrDefault(t => ( t?.ConnectedObject as UxRate )?.RateId == rateId);
                    if( dataItem == null )
                    {
                        // No data item found -> skip
                        continue;
                    }

                    // Get the container that holds the item we just added/updated
                    // (this avoids assuming a fixed index)
                    var containerObj = _cartItemsControl.ItemContainerGenerator.ContainerFromItem(dataItem);
                    // An ItemsControl wraps items in ContentPresenter containers; when none exists
                    // yet, the rate is skipped and its new count is still recorded below, so that
                    // increase is never animated later.
                    if( containerObj is not System.Windows.Controls.ContentPresenter container )
                    {
                        // container not realized yet (or not available) -> skip
                        continue;
                    }

                    // try to find the CardAction inside the container's visual tree
                    var ca = FindDescendant<Wpf.Ui.Controls.CardAction>(container);
                    if( ca == null )
                    {
                        // nothing to animate
                        continue;
                    }

                    // Ensure there is a ScaleTransform to animate (create if necessary)
                    var st = ca.RenderTransform as System.Windows.Media.ScaleTransform;
                    if( st == null )
                    {
                        // Any other RenderTransform already on the card is replaced. The centered
                        // origin makes the pulse grow from the middle, not the top-left corner.
                        st = new System.Windows.Media.ScaleTransform(1.0, 1.0);
                        ca.RenderTransform = st;
                        ca.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                    }

                    // Scale up quic and return (AutoReverse)
                    var scaleXAnim = new System.Windows.Media.Animation.DoubleAnimation
                    {
                        To = 1.05,
                        Duration = System.TimeSpan.FromMilliseconds(120),
                        AutoReverse = true,
                        EasingFunction = new System.Windows.Media.Animation.QuadraticEase { EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut }
                    };

                    // Each axis runs 120 ms up to 1.05 and 120 ms back because of AutoReverse,
                    // about 240 ms in all, and it ends at the starting scale.
                    var scaleYAnim = new System.Windows.Media.Animation.DoubleAnimation
                    {
                        To = 1.05,
                        Duration = System.TimeSpan.FromMilliseconds(120),
                        AutoReverse = true,
                        EasingFunction = new System.Windows.Media.Animation.QuadraticEase { EasingMode = System.Windows.Media.Animation.EasingMode.EaseOut }
                    };

                    // Begin animation on the new ScaleTransform instance
                    st.BeginAnimation(System.Windows.Media.ScaleTransform.ScaleXProperty, scaleXAnim);
                    // BeginAnimation replaces an animation already running on the property, so
                    // rapid additions restart the pulse instead of stacking.
                    st.BeginAnimation(System.Windows.Media.ScaleTransform.ScaleYProperty, scaleYAnim);
                }
            }

            // Update last counts
            _lastCountByRateId.Clear();
            // The whole map is replaced, so removed rates drop out and re-adding one later counts
            // as an increase from 0 again.
            foreach( var kvp in currentCounts )
            {
                _lastCountByRateId[kvp.Key] = kvp.Value;
            }
        }

        // Finds the first descendant of type T below the given root (helper)
        private static T FindDescendant<T>( System.Windows.DependencyObject root ) where T : System.Windows.DependencyObject
        {
            // Depth-first search: each child and its whole subtree are searched before the next
            // sibling, and root itself is never tested against T.
            if( root == null )
            {
                return null;
            }

            var childrenCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(root);
            // Returns null when no descendant matches, including for an element with no visual
            // children yet.
            for( int i = 0; i < childrenCount; i++ )
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(root, i);
                if( child is T t )
                {
                    return t;
                }

                var res = FindDescendant<T>(child);
                if( res != null )
                {
                    return res;
                }
            }

            return null;
        }

        // Parse leading numeric portion from a string like "3-Sommer 2025" -> 3
        private static int ParseCount(string centerText)
        {
            // The first run of digits anywhere in the text is taken, not only at the start; "Nr.
            // 7" gives 7 and "x12y" gives 12.
            if( string.IsNullOrWhiteSpace(centerText) )
            {
                return 0;
            }

            // find first digit
            int i = 0;
            // After this loop, i is the index of the first digit, or the text length when there is
            // none.
            for( ; i < centerText.Length; i++ )
            {
                if( char.IsDigit(centerText[i]) )
                {
                    break;
                }
            }

            if( i >= centerText.Length )
            {
                return 0;
            }

            // collect digits
            int j = i;
            // j stops at the first non-digit after i, so only that one run is read and later
            // numbers are ignored.
            for( ; j < centerText.Length; j++ )
            {
                if( !char.IsDigit(centerText[j]) )
                {
                    break;
                }
            }

            var digits = centerText.Substring(i, j - i);
            // int.TryParse fails on a run too long for int, and may fail on non-ASCII digits that
            // char.IsDigit accepts; both yield 0.
            if( int.TryParse(digits, out var v) )
            {
                return v;
            }

            return 0;
        }

        // Creates the top-left ItemsControl and wraps it into a ScrollViewer
        private void CreateTopLeftListView()
        {
            // build ItemsControl
            _cartItemsControl = new ItemsControl();
            // The binding resolves TopLeftItems against the inherited DataContext, so the list
            // fills only once that context is set.
            _cartItemsControl.SetBinding(ItemsControl.ItemsSourceProperty, new System.Windows.Data.Binding("TopLeftItems"));
            _cartItemsControl.Background = ThemeModeController.GetCurrentThemeBackgroundBrush();
            _cartItemsControl.Margin = new System.Windows.Thickness(0, 0, 0, 0);

            // Use a StackPanel as items panel
            _cartItemsControl.ItemsPanel = new System.Windows.Controls.ItemsPanelTemplate(new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.StackPanel)));


            // Force horizontal stretch for the items container so the Grid can fill the available width.
            var containerStyle = new System.Windows.Style(typeof(System.Windows.Controls.ContentPresenter));
            // ContentPresenter is the container type ItemsControl generates, which is also the
            // type AnimateIncreasedCounts expects from ContainerFromItem.
            containerStyle.Setters.Add(new System.Windows.Setter(System.Windows.FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch));
            _cartItemsControl.ItemContainerStyle = containerStyle;

            // Build the visual tree for each item (CardAction -> Grid -> TextBlocks)
            var dt = new System.Windows.DataTemplate(typeof(CashDeskTripleTextItem));

            // Each item's grid splits its width by star weights 80:10:10 across left, center and
            // right text, i.e. 80%, 10% and 10% of the card.
            System.Windows.FrameworkElementFactory gridFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.Grid));

            // Spaltengewichte für die inneren Spalten
            int leftWidth = 80;
            int spacing = 10;

            gridFactory.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);

            var colDef1 = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ColumnDefinition));
            colDef1.SetValue(System.Windows.Controls.ColumnDefinition.WidthProperty, new System.Windows.GridLength(leftWidth, System.Windows.GridUnitType.Star));

            var colSpacerBetween = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ColumnDefinition));
            colSpacerBetween.SetValue(System.Windows.Controls.ColumnDefinition.WidthProperty, new System.Windows.GridLength(spacing, System.Windows.GridUnitType.Star));

            var colSpacerRight = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.ColumnDefinition));
            colSpacerRight.SetValue(System.Windows.Controls.ColumnDefinition.WidthProperty, new System.Windows.GridLength(spacing, System.Windows.GridUnitType.Star));

            // Columns are added at load time, and only when the grid has none, because Loaded can
            // fire again when the element re-enters the tree and would otherwise add duplicate
            // columns.
            gridFactory.AddHandler(System.Windows.FrameworkElement.LoadedEvent, new System.Windows.RoutedEventHandler(( s, e ) =>
            {
                if( s is System.Windows.Controls.Grid g && g.ColumnDefinitions.Count == 0 )
                {
                    g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(leftWidth, System.Windows.GridUnitType.Star) });
                    g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(spacing, System.Windows.GridUnitType.Star) });
                    g.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition { Width = new System.Windows.GridLength(spacing, System.Windows.GridUnitType.Star) });
                }
            }));


            var tbLeftFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            tbLeftFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding("LeftText"));
            // The column indices 0, 1 and 2 match the three star columns added in the Loaded
            // handler; CenterText is the text ParseCount reads.
            tbLeftFactory.SetValue(System.Windows.Controls.Grid.ColumnProperty, 0);
            tbLeftFactory.SetValue(System.Windows.Controls.TextBlock.TextTrimmingProperty, System.Windows.TextTrimming.CharacterEllipsis);
            tbLeftFactory.SetValue(System.Windows.Controls.TextBlock.TextWrappingProperty, System.Windows.TextWrapping.NoWrap);
            tbLeftFactory.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
            tbLeftFactory.SetValue(System.Windows.FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);

            var tbCenterFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            tbCenterFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding("CenterText"));
            tbCenterFactory.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
            tbCenterFactory.SetValue(System.Windows.Controls.TextBlock.TextTrimmingProperty, System.Windows.TextTrimming.CharacterEllipsis);
            tbCenterFactory.SetValue(System.Windows.Controls.TextBlock.TextWrappingProperty, System.Windows.TextWrapping.NoWrap);
            tbCenterFactory.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
            tbCenterFactory.SetValue(System.Windows.FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);

            var tbRightFactory = new System.Windows.FrameworkElementFactory(typeof(System.Windows.Controls.TextBlock));
            tbRightFactory.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding("RightText"));
            tbRightFactory.SetValue(System.Windows.Controls.Grid.ColumnProperty, 2);
            tbRightFactory.SetValue(System.Windows.Controls.TextBlock.TextTrimmingProperty, System.Windows.TextTrimming.CharacterEllipsis);
            tbRightFactory.SetValue(System.Windows.Controls.TextBlock.TextWrappingProperty, System.Windows.TextWrapping.NoWrap);
            tbRightFactory.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Right);
            tbRightFactory.SetValue(System.Windows.FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Center);

            gridFactory.AppendChild(tbLeftFactory);    // index 0
            gridFactory.AppendChild(tbCenterFactory);  // index 1
            gridFactory.AppendChild(tbRightFactory);   // index 2

            // The CardAction is the element AnimateIncreasedCounts finds with FindDescendant and
            // scales.
            System.Windows.FrameworkElementFactory cardFactory = new System.Windows.FrameworkElementFactory(typeof(Wpf.Ui.Controls.CardAction));
            cardFactory.SetValue(System.Windows.FrameworkElement.HeightProperty, (double)60);
            cardFactory.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(15, 5, 15, 5));
            // make card stretch horizontally so it occupies the full cell width
            cardFactory.SetValue(System.Windows.FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Stretch);
            // Hiding the chevron leaves the full width for the three text columns.
            cardFactory.SetValue(Wpf.Ui.Controls.CardAction.IsChevronVisibleProperty, false);
            cardFactory.AppendChild(gridFactory);

            // The click handler resolves the clicked item from the card's DataContext and passes
            // only its ConnectedObject to OnCartClicked; a card whose context is not a
            // CashDeskTripleTextItem does nothing.
            cardFactory.AddHandler(System.Windows.Controls.Primitives.ButtonBase.ClickEvent, new System.Windows.RoutedEventHandler(( s, e ) =>
            {
                if( s is Wpf.Ui.Controls.CardAction ca && ca.DataContext is CashDeskTripleTextItem itm )
                {
                    OnCartClicked(this, itm.ConnectedObject);
                }
            }));

            // The card factory is the template root, so every cart item renders as one card
            // containing the grid.
            dt.VisualTree = cardFactory;
            _cartItemsControl.ItemTemplate = dt;

            // Wrap ItemsControl in ScrollViewer and put into grid (Row=1, Col=0)
            _leftScroller = new System.Windows.Controls.ScrollViewer
            {
                VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto,
                HorizontalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Disabled,
                Content = _cartItemsControl,
                Padding = new System.Windows.Thickness(0, 5, 0, 0)
            };

            // Turning off horizontal scrolling limits the content to the viewport width, so the
            // stretched cards and star columns fit it and long text trims with an ellipsis instead
            // of scrolling.
            _mainGrid.Children.Add(_leftScroller);
            System.Windows.Controls.Grid.SetRow(_leftScroller, 1);
            System.Windows.Controls.Grid.SetColumn(_leftScroller, 0);
        }

        #endregion
    }
}
