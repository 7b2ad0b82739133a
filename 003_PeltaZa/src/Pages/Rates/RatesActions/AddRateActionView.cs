/*
 * Lets the user pick one sell lifecycle action that a rate does not have yet and save it for that
 * rate. The constructor builds the action combo box row, calls Init, then adds a save button whose
 * enabled state follows the change tracker's HasChanges. InitNavigation reads the rate id and the
 * existing actions from the navigation arguments, refreshes the combo box choices and restarts
 * tracking. On click, a request goes through ManageRateActionService, and only a nonzero first
 * returned id stops tracking and navigates back.
 */
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.Admission;
using Microsoft.Extensions.DependencyInjection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Wpf.Ui.Controls;
using Button = Wpf.Ui.Controls.Button;
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.Rates.RatesActions;

/// <summary>
/// Page for adding a new rate action to a rate.
/// </summary>
internal class AddRateActionView : ListedPage<AddRateActionView.AddRateActionModel>, INavigationPage
{
    private readonly AddRateActionModel _model = new AddRateActionModel();
    private Button _saveButton = null!;
    private int _rateId;
    private ComboBox _actionComboBox = null!;
    /// <summary>
    /// Stays empty until InitNavigation replaces it, so the combo box built in the constructor
    /// offers every enum value.
    /// </summary>
    private IList<EnumSellLifecycleAction> _existingActions = new List<EnumSellLifecycleAction>();

    /// <summary>
    /// The navigation route item associated with this view.
    /// </summary>
    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }

    /// <summary>
    /// Additional navigation arguments passed during navigation.
    /// </summary>
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }


    /// <summary>
    /// Initializes a new instance of the <see cref="AddRateActionView"/> class.
    /// </summary>
    public AddRateActionView()
    {
        DataContext = _model;
        // The action row is added to _listedRowElements before Init is called, and the save button
        // only afterwards, so the button takes whatever row is last when it is created.
        CreateActionRow();
        Init();
        CreateSaveButton();

        _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
        _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        // Tracking starts on the still-empty model here, and InitNavigation starts it again after
        // resetting the selection.
        _objectsChangeTracker.StartTrack(_model);
    }

    /// <summary>
    /// Gets the list of enum values excluding those already added.
    /// </summary>
    private IList<EnumSellLifecycleAction> GetFilteredActions()
    {
        // Example: if the enum has values A, B and C and _existingActions holds B, the combo box
        // offers A and C.
        return EnumUtils.ToList<EnumSellLifecycleAction>()
            .ToList()
            .Where(a => !_existingActions.Contains(a))
            .ToList();
    }

    /// <summary>
    /// Creates the action selection row with a combo box.
    /// </summary>
    private void CreateActionRow()
    {
        _actionComboBox = new ComboBox
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            ItemsSource = GetFilteredActions()
        };

        // The TwoWay binding with the PropertyChanged trigger writes each new selection straight
        // into _model.Action, whose setter then raises PropertyChanged.
        _actionComboBox.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(AddRateActionModel.Action))
        {
            Source = _model,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        _listedRowElements.Add(new(MessagesRepository.Instance.Get("AddRateActionView_Action"), _actionComboBox));
    }

    /// <summary>
    /// Creates and configures the save button.
    /// </summary>
    private void CreateSaveButton()
    {
        _saveButton = new Button
        {
            Content = MessagesRepository.Instance.Get("CommonSaveButton"),
            Icon = new SymbolIcon(SymbolRegular.Save24, 24),
            Height = 35,
            HorizontalAlignment = HorizontalAlignment.Right
        };

        _saveButton.SetBinding(IsEnabledProperty, new Binding(nameof(PeltaZa.BL.Common.ObjectsChangeTracker<>.HasChanges))
        {
            Source = _objectsChangeTracker,
            Mode = BindingMode.OneWay
        });

        _saveButton.Click += async (_, _) =>
        {
            // With nothing selected, the click does nothing.
            if (_model.Action.HasValue)
            {
                var manageRateActionService = ServiceProviderSingleton.Instance.ServiceProvider.GetRequiredService<ManageRateActionService>();
                // IsEnabled is always true because this page only adds actions.
                var request = new UxManageRateActionRequest
                {
                    RateId = _rateId,
                    SellLifecycleAction = _model.Action.Value,
                    IsEnabled = true
                };
                // ConfigureAwait(true) resumes on the UI thread, which the following calls to
                // StopChangeTracker and NavigateBack run on.
                var response = await manageRateActionService.CallApiHubAsync<BL.DTO.Common.UxCommonManageResponse, UxManageRateActionRequest>(request).ConfigureAwait(true);
                // A null response, null or empty Ids, or a first id of 0 all leave the page open
                // with the selection kept.
                if ((response?.Ids?.FirstOrDefault() ?? 0) != 0)
                {
                    StopChangeTracker();
                    GlobalNavigationManager.NavigateBack();
                }
            }
        };

        _grid.Children.Add(_saveButton);
        _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
        // The row index is the count minus one after the new row is added, so with three rows
        // already present the button goes into row 3.
        Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
        Grid.SetColumn(_saveButton, 2);
    }

    public void InitNavigation()
    {
        // A missing key yields a default KeyValuePair whose Value is null, so the cast gives null
        // and the id falls back to 0. A value of another type falls back the same way.
        _rateId = AnotherArgs?.FirstOrDefault(a => a.Key == "RateId").Value as int? ?? 0;
        _existingActions = AnotherArgs?.FirstOrDefault(a => a.Key == "ExistingActions").Value as IList<EnumSellLifecycleAction>
            ?? new List<EnumSellLifecycleAction>();

        if (_actionComboBox != null)
        {
            // Rebuilding ItemsSource drops the actions passed in, and clearing SelectedItem sets
            // _model.Action back to null through the binding.
            _actionComboBox.ItemsSource = GetFilteredActions();
            _actionComboBox.SelectedItem = null;
        }

        if (ConnectedNavigationRouteItem != null)
        {
            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("AddRateActionView_AddActionTitle");
        }

        _objectsChangeTracker.StartTrack(_model);
    }

    public void NavigatedBack()
    {
    }

    public bool NavigatingAway(string destinationRoute)
    {
        // Navigation away is never blocked, even while changes are unsaved.
        return true;
    }

    /// <summary>
    /// Model to bind to the add rate action controls.
    /// </summary>
    internal class AddRateActionModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        private EnumSellLifecycleAction? _action;
        public EnumSellLifecycleAction? Action
        {
            get => _action;
            set
            {
                // Setting the same action again raises no event, so only a real change is
                // reported.
                if (!Equals(_action, value))
                {
                    _action = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Action)));
                }
            }
        }
    }
}
