/*
 * Provides a page form for adjusting one account's balance. An amount box and a reason box are
 * bound two-way to a nested change-notifying model. A multi-bound converter enables the confirm
 * button only when the amount is nonzero and the reason is not blank. The rows are added to the
 * inherited _listedRowElements before the inherited Init runs, and the button is then appended to
 * _grid in its own row. InitNavigation reads the target account id from the navigation arguments.
 * Clicking sends the request through AdjustAccountBalanceService, and an error-free response shows
 * a completion message and navigates back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

using Microsoft.Extensions.DependencyInjection;

using Wpf.Ui.Controls;

using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Handlers;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;

namespace PeltaZa.Pages.Accounts.Actions.AdjustAccountBalance
{
    internal class AdjustAccountBalanceView : ListedPage<AdjustAccountBalanceView.AdjustAccountBalanceModel>, INavigationPage
    {
        private Button _confirmButton;
        private int _accountId;
        /// <summary>
        /// Set while a submit is in flight, so repeated clicks during the await send no second
        /// request.
        /// </summary>
        private bool _isSubmitting;

        /// <summary>
        /// The new modifier hides the same-named base members, so code holding a ListedPage-typed
        /// reference reads the base properties instead of these.
        /// </summary>
        public new NavigationRouteItem ConnectedNavigationRouteItem { get; set; }
        public new List<KeyValuePair<string, object>> AnotherArgs { get; set; }

        private readonly AdjustAccountBalanceModel _model = new();

        internal class AdjustAccountBalanceModel : INotifyPropertyChanged
        {
            private double _amount;
            private string _reason;

            public double Amount
            {
                get => _amount;
                set
                {
                    // Only a real change raises PropertyChanged, which stops redundant
                    // re-evaluation of the confirm button binding when the same value is written
                    // back.
                    if (Math.Abs(_amount - value) > double.Epsilon)
                    {
                        _amount = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Amount)));
                    }
                }
            }

            public string Reason
            {
                get => _reason;
                set
                {
                    // The ordinal comparison treats a case-only edit as a change, and null and ""
                    // count as different values.
                    if (!string.Equals(_reason, value, StringComparison.Ordinal))
                    {
                        _reason = value;
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Reason)));
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;
        }

        private sealed class ConfirmEnabledMultiConverter : System.Windows.Data.IMultiValueConverter
        {
            public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
            {
                try
                {
                    // A missing or non-double first value counts as 0, and a missing or null
                    // second value counts as blank. For example, -5 with "fix" returns true, while
                    // 0.0000005 with "fix" returns false because it is under the 1e-6 threshold.
                    double amount = values != null && values.Length > 0 && values[0] is double amt ? amt : 0;
                    string reason = values != null && values.Length > 1 ? values[1]?.ToString() : string.Empty;
                    return Math.Abs(amount) > 1e-6 && !string.IsNullOrWhiteSpace(reason);
                }
                catch
                {
                    return false;
                }
            }

            public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The order matters here. Rows must be registered before Init, and the confirm button goes
        /// in afterwards so it lands in a row appended after them.
        /// </summary>
        public AdjustAccountBalanceView()
        {
            DataContext = _model;

            CreateAmountRow();
            CreateReasonRow();
            Init();

            CreateConfirmButton();

            _grid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition() {Width = System.Windows.GridLength.Auto});
        }

        private void CreateAmountRow()
        {
            var amountBox = new NumberBoxExtended
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                IsPositive = false,
                IsInt = false,
            };
            // Two-way binding writes the entered number into _model.Amount, which is what the
            // confirm button's enabled state is computed from.
            amountBox.SetBinding(NumberBoxExtended.ValueProperty, new System.Windows.Data.Binding(nameof(AdjustAccountBalanceModel.Amount))
            {
                Source = _model,
                Mode = System.Windows.Data.BindingMode.TwoWay,
            });

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("AdjustAccountBalanceView_Amount"), amountBox));
        }

        private void CreateReasonRow()
        {
            var reasonBox = new TextBox
            {
                Width = 220,
                Height = 95,
                MinHeight = 95,
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                TextWrapping = System.Windows.TextWrapping.Wrap,
                AcceptsReturn = true,
            };
            // The PropertyChanged trigger pushes every keystroke into Reason, so the button
            // becomes enabled while typing instead of only after the box loses focus.
            reasonBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding(nameof(AdjustAccountBalanceModel.Reason))
            {
                Source = _model,
                Mode = System.Windows.Data.BindingMode.TwoWay,
                UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged,
            });

            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("AdjustAccountBalanceView_Reason"), reasonBox)
            {
                DataGridLength = new System.Windows.GridLength(110d, System.Windows.GridUnitType.Pixel)
            });
        }

        private void CreateConfirmButton()
        {
            _confirmButton = new Button
            {
                Content = MessagesRepository.Instance.Get("CommonConfirmButton"),
                Icon = new SymbolIcon { Symbol = SymbolRegular.CheckmarkLock24, FontSize = 24 },
                Height = 35,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Right
            };

            // The OneWay multi-binding re-runs the converter whenever Amount or Reason raises
            // PropertyChanged.
            var binding = new System.Windows.Data.MultiBinding
            {
                Mode = System.Windows.Data.BindingMode.OneWay,
                Converter = new ConfirmEnabledMultiConverter()
            };
            binding.Bindings.Add(new System.Windows.Data.Binding(nameof(AdjustAccountBalanceModel.Amount)) { Source = _model });
            binding.Bindings.Add(new System.Windows.Data.Binding(nameof(AdjustAccountBalanceModel.Reason)) { Source = _model });
            _confirmButton.SetBinding(System.Windows.UIElement.IsEnabledProperty, binding);

            _confirmButton.Click += async (_, _) =>
            {
                // The flag is set before the await, and the finally block clears it on every path,
                // including the early return and a thrown exception.
                if (_isSubmitting)
                {
                    return;
                }
                _isSubmitting = true;
                try
                {
                    // Without a positive account id from InitNavigation, the click does nothing
                    // and no request is sent.
                    if (_accountId <= 0)
                    {
                        return;
                    }

                    var service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<AdjustAccountBalanceService>();
                    var request = new UxAdjustAccountBalanceRequest
                    {
                        AccountId = _accountId,
                        Amount = _model.Amount,
                        Reason = _model.Reason?.Trim() ?? string.Empty
                    };
                    var response = await service.CallApiHubAsync<UxCommonManageResponse, UxAdjustAccountBalanceRequest>(request);
                    // Success means a non-null response whose Errors is null or empty. Any other
                    // response, or an exception caught below, leaves the page open with no
                    // message.
                    if (response != null && (response.Errors == null || response.Errors.Count == 0))
                    {
                        InfoMessagesManager.AddCompleted("AdjustAccountBalanceView_Completed.Title", "AdjustAccountBalanceView_Completed.Text");
                        GlobalNavigationManager.NavigateBack();
                    }
                }
                catch { }
                finally
                {
                    _isSubmitting = false;
                }
            };

            _grid.Children.Add(_confirmButton);

            // Adds a new 50-pixel row and puts the button in that last row and column index 2. If
            // the grid has fewer columns, WPF places it in the last existing column.
            _grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new System.Windows.GridLength(50) });
            System.Windows.Controls.Grid.SetRow(_confirmButton, _grid.RowDefinitions.Count - 1);
            System.Windows.Controls.Grid.SetColumn(_confirmButton, 2);
        }

        public void InitNavigation()
        {
            try
            {
                // A missing "AccountId" key produces a default pair with a null Value, which gives
                // 0. A value that is not a boxed int, such as a long, also gives 0 because the "as
                // int?" cast fails.
                _accountId = (AnotherArgs?.FirstOrDefault(x => x.Key == "AccountId").Value as int?) ?? 0;
            }
            catch
            {
                _accountId = 0;
            }
        }

        public void NavigatedBack()
        {
            // no-op
        }

        /// <summary>
        /// Always returns true, so leaving this page is never blocked, even partway through filling
        /// in the form.
        /// </summary>
        public bool NavigatingAway(string destinationRoute)
        {
            return true;
        }
    }
}
