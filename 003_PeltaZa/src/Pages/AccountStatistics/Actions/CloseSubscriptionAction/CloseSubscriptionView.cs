using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using PeltaZa.BL.DTO.Accounts.Subscriptions;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.Accounts;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.AccountStatistics.Actions.CloseSubscriptionAction;

/// <summary>
/// Page that shows the subscription close/cancel action controls and a Save button below them
/// </summary>
internal class CloseSubscriptionView : ListedPage<UxDeleteSubscriptionRequest>, INavigationPage
{
    #region private fields

    /// <summary>
    /// One model instance serves as DataContext and as the explicit binding Source for every editor
    /// and for the Save button. The request sent on Save therefore holds exactly what the controls
    /// last wrote.
    /// </summary>
    private readonly UxDeleteSubscriptionRequest _model = new();
    private Button? _saveButton;

    #endregion

    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="CloseSubscriptionView"/> class
    /// </summary>
    public CloseSubscriptionView()
    {
        // Assign model as DataContext for bindings
        DataContext = _model;

        // Create listed controls and validations
        BuildListedRows();

        // Build UI and behavior
        Init();

        // Create save button after base initialization and attach bindings + click
        CreateSaveButton();

        // Add an extra column for the button
        _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
    }

    #endregion

    #region public properties

    /// <summary>
    /// Navigation route item that initialized this page
    /// </summary>
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; } = null!;

    /// <summary>
    /// Collection of arbitrary key/value pairs provided via navigation
    /// </summary>
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

    #endregion
    #region public methods

    /// <summary>
    /// Navigation hook to read incoming arguments; set model SubscriptionId if provided
    /// </summary>
    public void InitNavigation()
    {
        // If reading the arguments throws, SubscriptionId ends up at 0, and the Save handler
        // treats 0 as "do nothing".
        try
        {
            // If AnotherArgs not provided, nothing to do
            if (AnotherArgs == null)
                return;

            // Find parameter named "SubscriptionId" ignoring case
            var kv = AnotherArgs.FirstOrDefault(x => string.Equals(x.Key, "SubscriptionId", StringComparison.OrdinalIgnoreCase));

            // When no "SubscriptionId" key exists, FirstOrDefault returns a default pair with a
            // null Value, which falls through to the reset branch. For example, the string "42"
            // gives 42, while "abc" or a missing key gives 0.
            if (kv.Value is int i)
            {
                // Direct int is preferred
                _model.SubscriptionId = i;
            }
            else if (kv.Value is long l)
            {
                // Convert long to int
                _model.SubscriptionId = (int)l;
            }
            else if (kv.Value is string s && int.TryParse(s, out var parsed))
            {
                // Parse string numeric value
                _model.SubscriptionId = parsed;
            }
            else
            {
                // Invalid or missing value -> reset to 0
                _model.SubscriptionId = 0;
            }
        }
        catch
        {
            // Reset defensively
            _model.SubscriptionId = 0;
        }
    }

    /// <summary>
    /// Called when navigated back to this page (not implemented)
    /// </summary>
    public void NavigatedBack()
    {
        // Intentionally left empty for now
    }

    /// <summary>
    /// Called when navigation is leaving this page; always allow leaving (no destinationRoute usage)
    /// </summary>
    /// <param name="destinationRoute">Destination route - unused</param>
    /// <returns>True to allow navigation</returns>
    public bool NavigatingAway(string destinationRoute)
    {
        // Always allow navigation away for now
        return true;
    }

    #endregion
    #region private methods

    /// <summary>
    /// Create and attach the Save button located at column 2 of the extra row
    /// </summary>
    private void CreateSaveButton()
    {
        // This runs after Init and adds to _grid, so the button row is appended after any rows
        // already defined.
        _saveButton = new Button
        {
            Content = MessagesRepository.Instance.Get("CommonSaveButton"),
            Icon = new SymbolIcon(SymbolRegular.Save24, 24, false),
            Height = 35,
            HorizontalAlignment = HorizontalAlignment.Right,
    };

        // Bind IsEnabled to CancellationReason with non-zero converter
        Binding enabledBinding = new(nameof(UxDeleteSubscriptionRequest.CancellationReason))
        {
            Source = _model,
            Converter = new CancellationReasonEnabledConverter()
        };
        // IsEnabled follows CancellationReason through the converter. Save stays disabled while
        // the zero enum value is selected.
        _saveButton.SetBinding(IsEnabledProperty, enabledBinding);

        // Handle click to execute the delete/cancel action via gRPC service
        _saveButton.Click += async (_, _) =>
        {
            // Errors from resolving or calling the service are swallowed, so the page stays open
            // with no message.
            try
            {
                // A zero or negative id (missing, unparsable or reset argument) makes the click a
                // no-op even while the button is enabled.
                if (_model.SubscriptionId <= 0)
                {
                    return;
                }

                DeleteAccountSubscriptionService service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<DeleteAccountSubscriptionService>();
                // ConfigureAwait(true) resumes on the UI thread, which the navigation call below
                // relies on.
                UxCommonManageResponse response = await service.CallApiHubAsync<UxCommonManageResponse, UxDeleteSubscriptionRequest>(_model).ConfigureAwait(true);

                // Navigate back when no errors are returned
                if (response != null && (response.Errors is null || response.Errors.Count == 0))
                {
                    // A null response or any returned error keeps the user on this page.
                    GlobalNavigationManager.NavigateBack();
                }
            }
            catch
            {
                // Intentionally swallow exceptions
            }
        };

        // Add the button into the pages grid and place it on the extra row at column index 2
        _grid.Children.Add(_saveButton);
        // Count - 1, read after this Add, is the index of the new 50 px row, so the button sits
        // below all earlier rows.
        _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
        Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
        // WPF Grid places a child whose column index exceeds the defined columns in the last
        // column. The constructor appends an Auto column after this call.
        Grid.SetColumn(_saveButton, 2);
    }

    /// <summary>
    /// Build listed controls for Reason and RefundBalance and create additional elements
    /// </summary>
    private void BuildListedRows()
    {
        // Reason combo box bound to enum values
        ComboBox reasonCombo = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            ItemsSource = Enum.GetValues(typeof(EnumSubscriptionCancellationReason))
        };
        // TwoWay, so picking an item writes the enum value into the model, which re-evaluates the
        // Save button's enabled binding.
        reasonCombo.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(UxDeleteSubscriptionRequest.CancellationReason))
        {
            Source = _model,
            Mode = BindingMode.TwoWay
        });

        // Add listed rows using messages repository keys that should exist in resources
        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CloseSubscription_Reason"), reasonCombo));

        // RefundBalance checkbox bound to property of the model
        CheckBox refundCheck = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };
        refundCheck.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(UxDeleteSubscriptionRequest.RefundBalance))
        {
            Source = _model,
            Mode = BindingMode.TwoWay
        });

        // The order of the Add calls sets the row order: the reason row first, then the refund
        // row.
        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CloseSubscription_RefundBalance"), refundCheck));
    }

    /// <summary>
    /// Converter that returns true when enum value is not the first (zero) value
    /// </summary>
    private sealed class CancellationReasonEnabledConverter : IValueConverter
    {
        /// <summary>
        /// Convert enum value to bool for IsEnabled
        /// </summary>
        /// <param name="value">Source enum value</param>
        /// <param name="targetType">Target type - unused</param>
        /// <param name="parameter">Converter parameter - unused</param>
        /// <param name="culture">Culture - unused</param>
        /// <returns>True when enum first value is not selected; otherwise false</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value is treated as the zero member and returns false. A value that cannot be
            // unboxed to the enum throws, which also yields false.
            try
            {
                // Missing value is treated as the zero value
                int numeric = (int)(EnumSubscriptionCancellationReason)(value ?? default(EnumSubscriptionCancellationReason));

                // Non-zero indicates an explicit reason -> enable
                return numeric != 0;
            }
            catch
            {
                // On any exception, disable to be safe
                return false;
            }
        }

        /// <summary>
        /// ConvertBack not supported for this one-way conversion
        /// </summary>
        /// <param name="value">Unused</param>
        /// <param name="targetType">Unused</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Unused</param>
        /// <returns>Not supported</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This is only reached by a binding that writes back. The IsEnabled binding never
            // writes back, so this is never called.
            throw new NotSupportedException();
        }
    }

    #endregion
}
