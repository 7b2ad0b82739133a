using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PeltaZa.BL.DTO.Accounts;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.Grpc.Accounts;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts.InfoMessages;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using TextBox = Wpf.Ui.Controls.TextBox;
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.Accounts.Actions.CreateAccountIdentifier;

/// <summary>
/// Create account identifier action page, shows Identifier and Reason inputs and a Confirm button
/// </summary>
internal partial class CreateAccountIdentifierView : ListedPage<CreateAccountIdentifierView.CreateAccountIdentifierModel>, INavigationPage
{
    /// <summary>
    /// Assigned in CreateConfirmButton during construction.
    /// </summary>
    private Button _confirmButton = null!; // Button to execute the action
    /// <summary>
    /// Stays 0 until InitNavigation reads a valid id, and the Confirm handler does nothing while it
    /// is 0 or less.
    /// </summary>
    private int _accountId; // Accepted AccountId from navigation

    /// <summary>
    /// Navigation route item provided by navigation manager
    /// </summary>
    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; } = null!;

    /// <summary>
    /// Additional navigation properties (optional)
    /// </summary>
    public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

    /// <summary>
    /// Field initializers run before the constructor body, so DataContext and every binding Source
    /// receive this non-null instance.
    /// </summary>
    private readonly CreateAccountIdentifierModel _model = new();

    /// <summary>
    /// Create the action view with Identifier and Reason editors and a Confirm button
    /// </summary>
    public CreateAccountIdentifierView()
    {
        // The editor rows are queued before Init, and the button is added to _grid only after
        // Init.
        DataContext = _model; // Attach ViewModel for bindings
        CreateIdentifierRow(); // Build the Identifier input row
        CreateReasonRow(); // Build the Reason input row
        Init(); // Base initialization for listed page
        CreateConfirmButton(); // Build and wire the Confirm button

        // Add an extra column for the Confirm button
        _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
    }

    /// <summary>
    /// Build a single-line TextBox bound to Identifier property with a listed row label
    /// </summary>
    private void CreateIdentifierRow()
    {
        TextBox identifierEditor = new TextBox
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };
        // PropertyChanged updates the model on every keystroke, so the Confirm enabled state
        // changes while typing, not only when focus is lost.
        identifierEditor.SetBinding(TextBox.TextProperty, new Binding(nameof(CreateAccountIdentifierModel.Identifier))
        {
            Source = _model,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateAccountIdentifierView_Identifier"), identifierEditor));
    }

    /// <summary>
    /// Build a multi-line TextBox bound to Reason property with a larger height
    /// </summary>
    private void CreateReasonRow()
    {
        TextBox reasonEditor = new TextBox
        {
            Width = 220,
            Height = 95,
            MinHeight = 95,
            VerticalAlignment = VerticalAlignment.Top,
            TextWrapping = TextWrapping.Wrap,
            AcceptsReturn = true
        };
        reasonEditor.SetBinding(TextBox.TextProperty, new Binding(nameof(CreateAccountIdentifierModel.Reason))
        {
            Source = _model,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        // The 110 px row height fits the 95 px multi-line editor.
        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("CreateAccountIdentifierView_Reason"), reasonEditor)
        {
            DataGridLength = new GridLength(110, GridUnitType.Pixel)
        });
    }

    /// <summary>
    /// Build a Confirm button that runs only when both Identifier and Reason are valid, then navigates back on success
    /// </summary>
    private void CreateConfirmButton()
    {
        _confirmButton = new Button
        {
            Content = MessagesRepository.Instance.Get("CommonConfirmButton"),
            Icon = new SymbolIcon(SymbolRegular.Checkmark24, 24, false),
            Height = 35,
            HorizontalAlignment = HorizontalAlignment.Right
        };

        // Enabled only when both Identifier and Reason are not empty / whitespace
        MultiBinding multi = new()
        {
            Mode = BindingMode.OneWay,
            Converter = new ConfirmEnabledMultiConverter()
        };
        multi.Bindings.Add(new Binding(nameof(CreateAccountIdentifierModel.Identifier)) { Source = _model });
        multi.Bindings.Add(new Binding(nameof(CreateAccountIdentifierModel.Reason)) { Source = _model });
        // The multi-binding re-runs the converter whenever either Identifier or Reason raises
        // PropertyChanged.
        _confirmButton.SetBinding(UIElement.IsEnabledProperty, multi);

        // Handle Confirm click
        _confirmButton.Click += async (_, _) =>
        {
            // Both values are trimmed before sending, so " abc " is sent as "abc". The enabled
            // check already rejects whitespace-only input.
            try
            {
                // Guard invalid account id
                if (_accountId <= 0)
                {
                    // The click is a no-op even though the button may be enabled.
                    return;
                }

                // Resolve gRPC service
                CreateAccountIdentifierService service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<CreateAccountIdentifierService>();

                // Build request
                UxCreateAccountIdentifierRequest request = new()
                {
                    AccountId = _accountId,
                    Identifier = _model.Identifier?.Trim() ?? string.Empty,
                    Reason = _model.Reason?.Trim() ?? string.Empty
                };

                // Execute action
                UxCommonManageResponse response = await service.CallApiHubAsync<UxCommonManageResponse, UxCreateAccountIdentifierRequest>(request).ConfigureAwait(true);

                // Navigate back only when succeeded
                if (response != null && (response.Errors is null || response.Errors.Count == 0))
                {
                    // The message keys are built from the class name, for example
                    // "CreateAccountIdentifierView_Completed.Title".
                    InfoMessagesManager.AddCompleted(nameof(CreateAccountIdentifierView) + "_Completed.Title", nameof(CreateAccountIdentifierView) + "_Completed.Text");             
                    GlobalNavigationManager.NavigateBack();
                }
            }
            catch
            {
                // Intentionally swallow exceptions
            }
        };

        // Add the button into the pages grid and place it on the extra row at column 2
        _grid.Children.Add(_confirmButton);
        _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
        Grid.SetRow(_confirmButton, _grid.RowDefinitions.Count - 1);
        // Column 2 falls into the last defined column if fewer columns exist at this point.
        Grid.SetColumn(_confirmButton, 2);
    }

    /// <summary>
    /// Initialize navigation parameters from AnotherArgs, clear AccountId on invalid value
    /// </summary>
    public void InitNavigation()
    {
        // The key match is case-sensitive, and only a boxed int is accepted. A long, the string
        // "5", a missing key or a null AnotherArgs all give 0.
        try
        {
            // Extract AccountId from navigation args, if present
            // Expected: AnotherArgs contains pair with key "AccountId" and int value
            _accountId = AnotherArgs?.FirstOrDefault(x => x.Key == "AccountId").Value as int? ?? 0;
        }
        catch
        {
            // Invalid or missing values -> set to 0
            _accountId = 0;
        }
    }

    public void NavigatedBack()
    {
        // Intentionally left empty
    }

    /// <summary>
    /// Leaving is always allowed, so typed input is dropped without a prompt.
    /// </summary>
    public bool NavigatingAway(string destinationRoute)
    {
        return true;
    }
}
