/*
 * Edits or creates one cash desk in a form built on ListedPage. Each Create...Row method adds a
 * labelled control two-way bound to a field of the model's CashDesk, Init() lays the rows out, and
 * then a company search/clear switch and a save button are added to the grid. The rows are
 * collected before Init(), and the company switch reuses the row index recorded while the company
 * row was added. InitNavigation reads an "id" argument and, above zero, loads that desk into the
 * existing CashDesk object and restarts change tracking. Change events set the model's HasChanges;
 * that flag, together with name, company and payment provider, decides whether Save is enabled.
 * Saving sends CashDesk to the manage service and navigates back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using MELNOTIX.Libs.Common.Utils;
using PeltaZa.BL.Attributes;
using PeltaZa.BL.DTO.BookKeeping.CashDesk;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.BookKeeping;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.BookKeeping;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using Wpf.Ui.Controls;
using ColumnDefinition = System.Windows.Controls.ColumnDefinition;
using Grid = System.Windows.Controls.Grid;
using GridLength = System.Windows.GridLength;
using IconicButton = PeltaZa.Controls.IconicButton;
using MessageBoxResult = Wpf.Ui.Controls.MessageBoxResult;
using Panel = System.Windows.Controls.Panel;
using RowDefinition = System.Windows.Controls.RowDefinition;
using TextBox = Wpf.Ui.Controls.TextBox;

namespace PeltaZa.Pages.CashDesks.Administration;

/// <summary>
/// Represents a Page for managing CashDesk.
/// </summary>
internal class ManageCashDeskView : ListedPage<UxCashDesk>, INavigationPage
{
  /// <summary>
  /// Gets or sets the NavigationRouteItem that connected to this NavigationPage.
  /// </summary>
  public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

  /// <summary>
  /// Gets or sets the AnotherArgs.
  /// </summary>
  public List<KeyValuePair<string, object>> AnotherArgs { get; set; }

  /// <summary>
  /// Serves as DataContext, so the binding paths below, such as CashDesk.Name, are rooted at this
  /// model.
  /// </summary>
  private readonly ManageCashDeskModel _model = new();

  /// <summary>
  /// Set from the "id" navigation argument; zero means a new desk is being added.
  /// </summary>
  private int _cashDeskId;
  /// <summary>
  /// Index of the company row in _listedRowElements, set by CreateCompanyRow; -1 means that row was
  /// not created and no company switch is added.
  /// </summary>
  private int _companyRowIndex = -1;
  /// <summary>
  /// Kept in a field so a cancelled company search can put the switch back into its search state.
  /// </summary>
  private SwitchButton _companySwitchButton;

  /// <summary>
  /// Initializes a new instance of the <see cref="ManageCashDeskView"/> class.
  /// </summary>
  public ManageCashDeskView()
  {
    DataContext = _model;

    // Name
    CreateNameRow();

    // Company
    CreateCompanyRow();

    // Payment Provider
    CreatePaymentProviderRow();

    // Allowed
    CreateIsAllowedRow();

    // Device Key
    CreateDeviceKeyRow();

    // License
    CreateLicenseKeyRow();

    // Create Listed Page
    Init();

    // Button columns
    _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
    _grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

    // Company search button
    if (_companyRowIndex >= 0)
    {
      // The switch's first state opens the company search; its second state clears the company.
      _companySwitchButton = new SwitchButton(
        new SymbolIcon(SymbolRegular.ListBarAdd24, 24),
        new SymbolIcon(SymbolRegular.ClearFormatting24, 24))
      {
        VerticalAlignment = VerticalAlignment.Top,
      };
      _companySwitchButton.ClickedFirstState += CompanySearch_Clicked;
      _companySwitchButton.ClickedSecondState += CompanyClear_Clicked;

      _ = _grid.Children.Add(_companySwitchButton);
      // The grid row equals the element's index in _listedRowElements; company is the second row
      // created, so the index is 1.
      Grid.SetRow(_companySwitchButton, _companyRowIndex);
      Grid.SetColumn(_companySwitchButton, 4);
    }

    // Save Button
    CreateSaveButton();

    // Starts tracking the empty CashDesk used for a new desk; tracked changes reach the model
    // handler, which sets HasChanges.
    InitChangeTracker(_model.CashDesk, _model._objectsChangeTracker_PropertyChanged);
  }

  /// <summary>
  /// Called when is first initialized.
  /// </summary>
  public async void InitNavigation()
  {
    // A missing value, or one that is not a boxed int, gives 0 through as int? and ??. For
    // example, 12 gives 12, but the string "12" gives 0.
    _cashDeskId = AnotherArgs?.FirstOrDefault(a => a.Key == "id").Value as int? ?? default;

    // An explicit EditWindowMode argument decides the title. Without one, the title follows the
    // id: 12 shows the manage title, 0 the add title.
    var editWindowMode = AnotherArgs?.FirstOrDefault(x => x.Key == "EditWindowMode").Value;
    if (editWindowMode is EnumEditWindowMode editWindowModeEnum)
    {
      // Enum values other than Edit and Add leave the title unchanged.
      switch (editWindowModeEnum)
      {
        case EnumEditWindowMode.Edit:
          ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageCashDeskView_ManageCashDeskTitle");
          break;

        case EnumEditWindowMode.Add:
          ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageCashDeskView_AddNewCashDeskTitle");
          break;
      }
    }
    else
    {
      ConnectedNavigationRouteItem.Title = _cashDeskId > 0 ? MessagesRepository.Instance.Get("ManageCashDeskView_ManageCashDeskTitle") : MessagesRepository.Instance.Get("ManageCashDeskView_AddNewCashDeskTitle");
    }

    // Only existing desks are loaded; when adding, the fields keep their defaults.
    if (_cashDeskId > 0)
    {
      await LoadCashDeskAsync(_cashDeskId).ConfigureAwait(true);
      // Tracking is set up again after loading, on the same CashDesk object that now holds the
      // loaded values.
      InitChangeTracker(_model.CashDesk, _model._objectsChangeTracker_PropertyChanged);
    }
  }

  private void CompanySearch_Clicked(object sender, EventArgs e) 
  {
    var companyResult = LiteSearchModalController.ShowLightSearchWindowDialog<UxLiteSearchItem>(
      EnumSearchType.Companies,
      EnumField.CompanyName);

    // A null result means no company was chosen: the company stays unchanged, and the switch
    // returns to its first state so the next click searches again.
    if (companyResult is null)
    {
      _companySwitchButton?.SetFirstState();
      return;
    }

    // Only the id and display text are copied from the chosen item; CompanyId also feeds the save
    // button's enabled binding.
    _model.CashDesk.CompanyId = companyResult.Id;
    _model.CashDesk.CompanyName = companyResult.Result;
  }

  private void CompanyClear_Clicked(object sender, EventArgs e) 
  {
    // Zero id with an empty name is how the form represents a desk with no company.
    _model.CashDesk.CompanyId = 0;
    _model.CashDesk.CompanyName = string.Empty;
  }

  private async Task LoadCashDeskAsync(int id)
  {
    // Asks for a single id and takes the first desk returned; a null response, a null list or an
    // empty list leaves the model untouched.
    var response = await ServiceProviderSingleton.Instance.ServiceProvider
      .GetRequiredService<GetCashDesksService>()
      .CallApiHubAsync<UxCashDesksResponse, UxCommonIdsRequest>(new UxCommonIdsRequest { Ids = [id] });

    var cashDesk = response?.CashDesks?.FirstOrDefault();
    if (cashDesk is not null)
    {
      // Fields are copied into the existing CashDesk rather than replacing it, because the
      // CashDesk property raises no change notification; the bindings and the change tracker
      // therefore stay on this instance.
      _model.CashDesk.CashDeskId = cashDesk.CashDeskId;
      _model.CashDesk.Name = cashDesk.Name;
      _model.CashDesk.DeviceKey = cashDesk.DeviceKey;
      _model.CashDesk.CompanyId = cashDesk.CompanyId;
      _model.CashDesk.CompanyName = cashDesk.CompanyName;
      _model.CashDesk.PaymentProvider = cashDesk.PaymentProvider;
      _model.CashDesk.IsAllowed = cashDesk.IsAllowed;
      _model.CashDesk.LicenseKey = cashDesk.LicenseKey;
    }
  }

  /// <summary>
  /// Called when go back to this Page using back navigation.
  /// </summary>
  public void NavigatedBack() { }

  /// <summary>
  /// Called when navigates away from this Page.
  /// <br/>
  /// Return false if do not want to navigate away.
  /// </summary>
  /// <param name="destinationRoute">destinationRoute Uri string</param>
  /// <returns>bool</returns>
  public bool NavigatingAway(string destinationRoute)
    => true;

  #region Create rows

  private void CreateNameRow()
  {
    var nameTextBox = new TextBox
    {
      Width = 220,
      Height = 40,
      VerticalAlignment = VerticalAlignment.Top,
    };
    nameTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.Name)}") { Mode = System.Windows.Data.BindingMode.TwoWay });

    _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCashDeskView_Name"), nameTextBox));
  }

  private void CreateCompanyRow()
  {
    var companyTextBox = new TextBox
    {
      Width = 220,
      Height = 40,
      VerticalAlignment = VerticalAlignment.Top,
      IsReadOnly = true,
      IsEnabled = false
    };
    // The box is read-only and disabled, so the company changes only through the search/clear
    // switch.
    companyTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.CompanyName)}") { Mode = System.Windows.Data.BindingMode.TwoWay });

    _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCashDeskView_Company"), companyTextBox));

    // Recorded right after adding, so it is the company element's position in the list, which
    // later serves as its grid row.
    _companyRowIndex = _listedRowElements.Count - 1;
  }

  private void CreatePaymentProviderRow()
  {
    var paymentProviderComboBox = new System.Windows.Controls.ComboBox
    {
      Width = 220,
      Height = 40,
      VerticalAlignment = VerticalAlignment.Top,
      ItemsSource = EnumUtils.ToList<EnumPaymentProvider>()
    };
    // The combo box lists the EnumPaymentProvider values and two-way binds the selected one to
    // CashDesk.PaymentProvider.
    paymentProviderComboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.PaymentProvider)}") { Mode = System.Windows.Data.BindingMode.TwoWay });

    _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCashDeskView_PaymentProvider"), paymentProviderComboBox));
  }

  private void CreateIsAllowedRow()
  {
    var isAllowedCheckBox = new System.Windows.Controls.CheckBox
    {
      Width = 220,
      Height = 40,
      VerticalAlignment = VerticalAlignment.Top,
    };
    isAllowedCheckBox.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.IsAllowed)}") { Mode = System.Windows.Data.BindingMode.TwoWay });

    _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCashDeskView_IsAllowed"), isAllowedCheckBox));
  }

  private void CreateDeviceKeyRow()
  {
    var deviceKeyTextBox = new TextBox
    {
      Width = 220,
      Height = 40,
      VerticalAlignment = VerticalAlignment.Top,
      IsEnabled = false,
    };
    // Disabled for editing; the value only displays what LoadCashDeskAsync copied in.
    deviceKeyTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.DeviceKey)}") { Mode = System.Windows.Data.BindingMode.TwoWay });

    _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCashDeskView_DeviceKey"), deviceKeyTextBox));
  }

  private void CreateLicenseKeyRow()
  {
    var licenseKeyTextBox = new TextBox
    {
      Width = 220,
      Height = 40,
      VerticalAlignment = VerticalAlignment.Top,
    };
    licenseKeyTextBox.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.LicenseKey)}") { Mode = System.Windows.Data.BindingMode.TwoWay });

    _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCashDeskView_LicenseKey"), licenseKeyTextBox));
  }
  #endregion

  #region Save Button

  private void CreateSaveButton()
  {
    var uxButton = new Wpf.Ui.Controls.Button
    {
      Content = MessagesRepository.Instance.Get("CommonSaveButton"),
      Icon = new SymbolIcon(SymbolRegular.Save24, 24),
      Height = 35,
      HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
    };

    // The converter receives HasChanges, Name, CompanyId and PaymentProvider in this order and is
    // run again whenever any of them changes.
    var uxButtonBinding = new System.Windows.Data.MultiBinding { Converter = new SaveCashDeskEnabledConverter() };
    uxButtonBinding.Bindings.Add(new System.Windows.Data.Binding(nameof(_model.HasChanges)));
    uxButtonBinding.Bindings.Add(new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.Name)}"));
    uxButtonBinding.Bindings.Add(new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.CompanyId)}"));
    uxButtonBinding.Bindings.Add(new System.Windows.Data.Binding($"{nameof(_model.CashDesk)}.{nameof(_model.CashDesk.PaymentProvider)}"));

    uxButton.SetBinding(UIElement.IsEnabledProperty, uxButtonBinding);

    uxButton.Click += async (_, _) =>
    {
      // The response is awaited but not inspected; after the call returns, change tracking stops
      // and the page navigates back.
      await ServiceProviderSingleton.Instance.ServiceProvider
        .GetRequiredService<ManageCashDeskService>()
        .CallApiHubAsync<UxCommonManageResponse, UxCashDesk>(_model.CashDesk).ConfigureAwait(true);

      StopChangeTracker();
      GlobalNavigationManager.NavigateBack();
    };

    _ = _grid.Children.Add(uxButton);

    // Add a row for the button
    _grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
    // The new 50-pixel row is the last one, so its index is RowDefinitions.Count - 1; the button
    // goes into column 2 of that row.
    Grid.SetRow(uxButton, _grid.RowDefinitions.Count - 1);
    Grid.SetColumn(uxButton, 2);
  }
  #endregion

  /// <summary>
  /// Represents a model for managing CashDesk.
  /// </summary>
  internal class ManageCashDeskModel : INotifyPropertyChanged
  {
    /// <summary>
    /// Created empty for a new desk and kept for the page's life; LoadCashDeskAsync fills it in
    /// place.
    /// </summary>
    public UxCashDesk CashDesk { get; set; } = new();

    private bool _hasChanges;
    public bool HasChanges
    {
      get => _hasChanges;
      set
      {
        // PropertyChanged is raised only when the value actually changes, so the save button's
        // binding is refreshed only on a real transition.
        if (_hasChanges != value)
        {
          _hasChanges = value;
          PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HasChanges)));
        }
      }
    }

    /// <summary>
    /// Any tracked property change marks the model dirty; nothing in this class sets HasChanges
    /// back to false.
    /// </summary>
    public void _objectsChangeTracker_PropertyChanged(object sender, PropertyChangedEventArgs e)
      => HasChanges = true;

    /// <summary>
    /// Initialised with an empty delegate, so the event always has at least one handler.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged = delegate { };
  }
}
