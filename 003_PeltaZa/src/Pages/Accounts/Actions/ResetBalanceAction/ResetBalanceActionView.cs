using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.Accounts.Actions.ResetBalanceAction;

/// <summary>
/// Reset balance action page, shows a Description input and a Confirm button to confirm the reconcile
/// </summary>
internal partial class ResetBalanceActionView : ListedPage<ResetBalanceActionView.ResetBalanceModel>, INavigationPage
{
/// <summary>
/// Assigned in CreateProceedButton during construction.
/// </summary>
private Button _proceedButton = null!; // Button to execute the action
/// <summary>
/// Stays 0 until InitNavigation reads a valid id, and the click handler does nothing while it is 0
/// or less.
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
/// Field initialization runs before the constructor, so the bindings get a non-null Source.
/// </summary>
private readonly ResetBalanceModel _model = new();

/// <summary>
/// Create the action view with a Description editor and a Proceed button
/// </summary>
public ResetBalanceActionView()
{
// The Description row is queued before Init, and the button is added to _grid only after Init.
DataContext = _model; // Attach ViewModel for bindings
CreateDescriptionRow(); // Build the two-line Description input row
Init(); // Base initialization for listed page
CreateProceedButton(); // Build and wire the Proceed button

// Add an extra column for the Proceed button
_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
}

/// <summary>
/// Build a two-line multi-line TextBox bound to Description property with a listed row label
/// </summary>
private void CreateDescriptionRow()
{
// Two-line multi-line editor for Description
Wpf.Ui.Controls.TextBox descriptionEditor = new Wpf.Ui.Controls.TextBox
{
Width = 220,
Height = 95,
MinHeight = 95,
VerticalAlignment = VerticalAlignment.Top,
TextWrapping = TextWrapping.Wrap,
AcceptsReturn = true
};
// PropertyChanged updates the model on each keystroke, so the Proceed enabled state follows the
// text immediately.
descriptionEditor.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(nameof(ResetBalanceModel.Description))
{
Source = _model,
Mode = BindingMode.TwoWay,
UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
});

// Add the row to listed controls with a Description label
_listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ResetBalanceActionView_Description"), descriptionEditor)
{
DataGridLength = new GridLength(110, GridUnitType.Pixel)
});
}

/// <summary>
/// Build a Proceed button that runs only when AccountId is valid, then navigates back on success
/// </summary>
private void CreateProceedButton()
{
// Proceed (Confirm) button
_proceedButton = new Button
{
Content = MessagesRepository.Instance.Get("CommonConfirmButton") ?? "Confirm",
Icon = new SymbolIcon(SymbolRegular.Checkmark24, 24, false),
Height = 35,
HorizontalAlignment = HorizontalAlignment.Right
};

// Enabled only when Description is not empty or whitespace
_proceedButton.SetBinding(UIElement.IsEnabledProperty, new Binding(nameof(ResetBalanceModel.Description))
{
Source = _model,
Mode = BindingMode.OneWay,
Converter = new DescriptionNotEmptyToBoolConverter()
});

// Handle Proceed click
_proceedButton.Click += async (_, _) =>
{
// Description is sent trimmed as Reason. Errors from the service are swallowed, and the page stays
// open.
try
{
// Guard invalid account id
if (_accountId <= 0)
{
// The click is a no-op even though a non-empty Description has enabled the button.
return;
}

// Resolve gRPC service
ReconcileAccountBalanceService service = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ReconcileAccountBalanceService>();

// Build request
UxReconcileAccountBalanceRequest request = new() { AccountId = _accountId, Reason = _model.Description?.Trim() ?? string.Empty };

// Execute action
UxCommonManageResponse response = await service.CallApiHubAsync<UxCommonManageResponse, UxReconcileAccountBalanceRequest>(request).ConfigureAwait(true);

// Navigate back only when succeeded
if (response is not null && (response.Errors is null || response.Errors.Count == 0))
{
// This runs only for a non-null response with no errors, and no completion message is shown.
GlobalNavigationManager.NavigateBack();
}
}
catch
{
// Intentionally swallow exceptions
}
};

// Add the button into the pages grid and place it on the extra row at column 2
_grid.Children.Add(_proceedButton);
_grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
// Count - 1, read after the Add, is the new 50 px row, which places the button below the
// Description row.
Grid.SetRow(_proceedButton, _grid.RowDefinitions.Count - 1);
Grid.SetColumn(_proceedButton, 2);
}

/// <summary>
/// Initialize navigation parameters from AnotherArgs, clears AccountId on invalid
/// </summary>
public void InitNavigation()
{
// The key match is case-sensitive, and only a boxed int is accepted. Any other type, a missing key
// or a null AnotherArgs gives 0.
try
{
// Extract AccountId from navigation args, if present
// Expecting: AnotherArgs contains pair with key "AccountId" and int value
_accountId = AnotherArgs?.FirstOrDefault(x => x.Key == "AccountId").Value as int? ?? 0;
}
catch
{
// Invalid or missing values -> set to 0
_accountId = 0;
}
}

/// <summary>
/// Called after navigating back to this page (no implementation needed currently)
/// </summary>
public void NavigatedBack()
{
// Intentionally left empty
}

/// <summary>
/// The page always allows navigation away
/// </summary>
/// <param name="destinationRoute">Unused destination route</param>
/// <returns>true to allow navigating away</returns>
public bool NavigatingAway(string destinationRoute)
{
// Leaving is always allowed, so an unsent Description is dropped without a prompt.
return true;
}
}
