/*
 * Builds a form page for adding, viewing or editing one rate. The constructor creates one labelled
 * input row per UxRate field. Each row binds by a relative path under uxRate to the
 * ManageRateActionModel set as DataContext, and most rows bind their enabled state to a flag on
 * that model. Two switch buttons, for the rate group and the assigned asset, toggle between
 * searching for a linked record and clearing it. A save button is enabled from the model's CanSave
 * together with the change tracker's HasChanges. InitNavigation reads the mode and rate id from
 * AnotherArgs, then creates or loads the rate and starts change tracking, and NavigatingAway asks
 * before leaving with unsaved changes.
 */
using PeltaZa.ActionModel.Cashier;
using PeltaZa.BL.DTO.Admission.Rates;
using PeltaZa.BL.DTO.Common;
using PeltaZa.BL.DTO.Search;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Grpc.Admission.Rates;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using MELNOTIX.Libs.Common.Utils;
using BRIRAREN.Libs.Admission;
using BRIRAREN.Libs.Protos.Common.Protos;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Rates.RatesActions;

internal class ManageRateActionView : ListedPage<UxRate>, INavigationPage
{
    /// <summary>
    /// DataContext of the page and the source of every relative "uxRate.*" binding below.
    /// InitNavigation replaces its uxRate, so the bindings go through that property rather than
    /// holding a fixed rate object.
    /// </summary>
    private ManageRateActionModel _model = new();
    private Wpf.Ui.Controls.Button _saveButton;
    private SwitchButton _assetSwitchButton;
    /// <summary>
    /// Search/clear button for the rate group. The same instance is handed to the model, whose
    /// click handlers and whose own code can switch its state.
    /// </summary>
    private SwitchButton switchButton;
    /// <summary>
    /// Stays -1 until CreateAssignedAssetRow records the asset row's position. The constructor adds
    /// the asset search button only when this is 0 or more.
    /// </summary>
    private int _assetRowIndex = -1;

    public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }

    /// <summary>
    /// Navigation arguments. InitNavigation looks for the keys "EditWindowMode" (an
    /// EnumEditWindowMode) and "RateId" (an int).
    /// </summary>
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }

    public ManageRateActionView()
    {
        DataContext = _model;

        // Each Create call appends one row to _listedRowElements, so call order decides row order.
        // CreateRateGroup places its button at row 4, which matches only while rate group is the
        // fifth row created, so reordering these calls would leave that button beside a different
        // field.
        CreateRateType();
        CreateName();
        CreatePrice();
        CreatePriority();
        CreateRateGroup();
        CreateOpenDate();
        CreateCloseDate();
        CreateDurationType();
        CreateDurationValue();
        CreateSellingType();
        CreateActivationType();
        CreateIsEligibleForSale();
        CreateIsEligibleForExternalSale();
        CreateAssignedAssetRow();

        // Runs after every field row is in _listedRowElements and before the save button row and
        // the two extra columns are added.
        Init();

        CreateSaveButton();

        // A narrow 5-unit spacer column and an auto-sized column are appended after whatever
        // columns the grid already has. The search/clear buttons are placed in column 4.
        _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(5) });
        _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

        // Row index 13 with the current call order, since the asset row is the fourteenth row
        // created.
        if (_assetRowIndex >= 0)
        {
            _assetSwitchButton = new SwitchButton(
                new SymbolIcon(SymbolRegular.Search24),
                new SymbolIcon(SymbolRegular.Dismiss24)
            )
            {
                VerticalAlignment = VerticalAlignment.Top
            };

            _assetSwitchButton.ClickedFirstState += AssetSearch_Clicked;
            _assetSwitchButton.ClickedSecondState += AssetClear_Clicked;

            // The button is enabled or disabled from the model's IsAssetSelectionEnabled flag, one
            // way only.
            _assetSwitchButton.SetBinding(UIElement.IsEnabledProperty,
                new Binding(nameof(ManageRateActionModel.IsAssetSelectionEnabled))
                { Source = _model, Mode = BindingMode.OneWay });

            _grid.Children.Add(_assetSwitchButton);
            Grid.SetRow(_assetSwitchButton, _assetRowIndex);
            Grid.SetColumn(_assetSwitchButton, 4);
        }
    }

    private void AssetSearch_Clicked(object sender, EventArgs e)
    {
        // Opens a modal search over assets by asset name and returns the chosen item. A null
        // result means nothing was chosen.
        UxLiteSearchItem uxLiteSearchItem = LiteSearchModalController.ShowLightSearchWindowDialog<UxLiteSearchItem>(
            EnumSearchType.Assets, EnumField.AssetName, null, false);

        if (uxLiteSearchItem == null)
        {
            // When the search is cancelled, the button is put back into its search state and the
            // rate's asset is left unchanged.
            _assetSwitchButton?.SetFirstState();
            return;
        }

        // Id and display text are copied into the rate, and the read-only asset text box shows the
        // name through its binding.
        _model.uxRate.AssignedAssetId = uxLiteSearchItem.Id;
        _model.uxRate.AssignedAssetName = uxLiteSearchItem.Result;
    }

    private void AssetClear_Clicked(object? sender, EventArgs e)
    {
        // Clearing resets the id to 0 and the name to an empty string. Both are written, so the
        // text box empties as well.
        _model.uxRate.AssignedAssetId = 0;
        _model.uxRate.AssignedAssetName = string.Empty;
    }

    private void CreateAssignedAssetRow()
    {
        // Read-only and disabled, so the asset name can change only through the search and clear
        // handlers above.
        Wpf.Ui.Controls.TextBox textBox = new Wpf.Ui.Controls.TextBox
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            IsReadOnly = true,
            IsEnabled = false
        };

        textBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding("uxRate.AssignedAssetName") { Mode = BindingMode.TwoWay });

        _listedRowElements.Add(new ListedRowElement(
            MessagesRepository.Instance.Get("ManageRateActionView_Asset"),
            textBox));

        // Taken right after the add, so it is this row's zero-based position. For example, with 14
        // rows created, Count is 14 and the index is 13.
        _assetRowIndex = _listedRowElements.Count - 1;
    }

    private void CreateRateType()
    {
        ComboBox comboBoxRateType = new ComboBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        // Each enum value is paired with a localized label looked up by key "RateType_" plus the
        // value's name. SelectedValuePath "Value" then binds the enum itself to uxRate.RateType,
        // while the user sees the label.
        List<ValueDisplayPair<EnumRateType, string>> list = EnumUtils.ToList<EnumRateType>(true).Select(enumValue => new ValueDisplayPair<EnumRateType, string>(enumValue, MessagesRepository.Instance.Get($"RateType_{enumValue}"))).ToList();
        comboBoxRateType.ItemsSource = list;
        comboBoxRateType.DisplayMemberPath = "Display";
        comboBoxRateType.SelectedValuePath = "Value";

        comboBoxRateType.SetBinding(Selector.SelectedValueProperty, new Binding("uxRate.RateType") { Mode = BindingMode.TwoWay });

        // InitNavigation sets IsRateTypeEnabled to true when adding and false when editing, so an
        // existing rate's type can't be changed here.
        comboBoxRateType.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsRateTypeEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_RateType"), comboBoxRateType));
    }

    private bool _isRateTypeEnabled = true;
    public bool IsRateTypeEnabled
    {
        get => _isRateTypeEnabled;
        set
        {
            if (_isRateTypeEnabled != value)
            {
                _isRateTypeEnabled = value;
                OnPropertyChanged(nameof(IsRateTypeEnabled));
            }
        }
    }

    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private void CreateName()
    {
        Wpf.Ui.Controls.TextBox textBoxName = new Wpf.Ui.Controls.TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        textBoxName.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding("uxRate.Name") { Mode = BindingMode.TwoWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_Name"), textBoxName));
    }

    private void CreatePrice()
    {
        NumberBoxExtended numberBoxExtended = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            IsPositive = true,
        };

        // IsPositive is set on the number box to keep the price from going negative.
        numberBoxExtended.SetBinding(NumberBoxExtended.ValueProperty, new Binding("uxRate.Price") { Mode = BindingMode.TwoWay });

        numberBoxExtended.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsPriceEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_Price"), numberBoxExtended));
    }

    private void CreatePriority()
    {
        // Priority is limited to positive whole numbers through IsPositive and IsInt.
        NumberBoxExtended numberBoxExtended = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            IsPositive = true,
            IsInt = true,
        };

        numberBoxExtended.SetBinding(NumberBoxExtended.ValueProperty, new Binding("uxRate.Priority") { Mode = BindingMode.TwoWay });

        numberBoxExtended.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsPriorityEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_Priority"), numberBoxExtended));
    }

    private void CreateDurationType()
    {
        ComboBox comboBox = new ComboBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        // Same value/label pattern as the rate type, with labels under "TimeDurationType_" keys.
        List<ValueDisplayPair<EnumTimeDurationType, string>> list = EnumUtils.ToList<EnumTimeDurationType>().Select(enumValue => new ValueDisplayPair<EnumTimeDurationType, string>(enumValue, MessagesRepository.Instance.Get($"TimeDurationType_{enumValue}"))).ToList();
        comboBox.ItemsSource = list;
        comboBox.DisplayMemberPath = "Display";
        comboBox.SelectedValuePath = "Value";

        comboBox.SetBinding(Selector.SelectedValueProperty, new Binding("uxRate.DurationType") { Mode = BindingMode.TwoWay });

        comboBox.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsDurationTypeEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_DurationType"), comboBox));
    }

    private void CreateDurationValue()
    {
        NumberBoxExtended numberBoxExtended = new()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            IsPositive = true,
            IsInt = true
        };

        // Duration value is bound as a positive integer, read together with the duration type
        // chosen in the row above.
        numberBoxExtended.SetBinding(NumberBoxExtended.ValueProperty, new Binding("uxRate.DurationValue") { Mode = BindingMode.TwoWay });

        numberBoxExtended.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsDurationValueEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_DurationValue"), numberBoxExtended));
    }

    private void CreateRateGroup()
    {
        Wpf.Ui.Controls.TextBox textBoxRateGroup = new Wpf.Ui.Controls.TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        // Disabled text display of the group name. The group itself is chosen or removed only
        // through the switch button beside it.
        textBoxRateGroup.IsEnabled = false;
        textBoxRateGroup.SetBinding(System.Windows.Controls.TextBox.TextProperty, "uxRate.RateGroupName");
        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_RateGroup"), textBoxRateGroup));

        switchButton = new SwitchButton(new SymbolIcon(SymbolRegular.Search24), new SymbolIcon(SymbolRegular.Dismiss24)) { VerticalAlignment = VerticalAlignment.Top };
        // Both handlers live on the model, which does the group search and clearing itself. The
        // first state searches and the second state clears.
        switchButton.ClickedFirstState += _model.SearchRateGroupButton_Clicked;
        switchButton.ClickedSecondState += _model.IconicButton_ClickedSecondState;
        _grid.Children.Add(switchButton);
        // Gives the model a reference to the button so that it can switch the button's state.
        _model.switchButton = switchButton;

        // Hard-coded row 4, which relies on CreateRateGroup being the fifth Create call in the
        // constructor.
        Grid.SetRow(switchButton, 4);
        Grid.SetColumn(switchButton, 4);
    }

    private void CreateSellingType()
    {
        ComboBox comboBox = new ComboBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        // Uses the same start-trigger enum and "StartTriggerType_" labels as the activation type
        // row.
        List<ValueDisplayPair<EnumStartTriggerType, string>> list = EnumUtils.ToList<EnumStartTriggerType>().Select(enumValue => new ValueDisplayPair<EnumStartTriggerType, string>(enumValue, MessagesRepository.Instance.Get($"StartTriggerType_{enumValue}"))).ToList();
        comboBox.ItemsSource = list;
        comboBox.DisplayMemberPath = "Display";
        comboBox.SelectedValuePath = "Value";

        comboBox.SetBinding(Selector.SelectedValueProperty, new Binding("uxRate.SellingType") { Mode = BindingMode.TwoWay });

        comboBox.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsSellingTypeEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_SellingType"), comboBox));
    }

    private void CreateActivationType()
    {
        ComboBox comboBox = new ComboBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        // Built from the same list of start-trigger values as the selling type, but bound to
        // uxRate.ActivationType.
        List<ValueDisplayPair<EnumStartTriggerType, string>> list = EnumUtils.ToList<EnumStartTriggerType>().Select(enumValue => new ValueDisplayPair<EnumStartTriggerType, string>(enumValue, MessagesRepository.Instance.Get($"StartTriggerType_{enumValue}"))).ToList();
        comboBox.ItemsSource = list;
        comboBox.DisplayMemberPath = "Display";
        comboBox.SelectedValuePath = "Value";

        comboBox.SetBinding(Selector.SelectedValueProperty, new Binding("uxRate.ActivationType") { Mode = BindingMode.TwoWay });

        comboBox.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsActivationTypeEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_ActivationType"), comboBox));
    }

    private void CreateIsEligibleForSale()
    {
        CheckBox checkBox = new CheckBox
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("uxRate.IsEligibleForSale") { Mode = BindingMode.TwoWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_IsEligibleForSale"), checkBox));
    }

    private void CreateIsEligibleForExternalSale()
    {
        CheckBox checkBox = new CheckBox
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };

        checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("uxRate.IsEligibleForExternalSale") { Mode = BindingMode.TwoWay });

        checkBox.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsEligibleForExternalSaleEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_IsEligibleForExternalSale"), checkBox));
    }

    private void CreateOpenDate()
    {
        DatePicker datePicker = new DatePicker()
        {
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            VerticalContentAlignment = System.Windows.VerticalAlignment.Center
        };

        // Uses the session's language code so that the short date format and calendar follow the
        // user's language.
        datePicker.Language = System.Windows.Markup.XmlLanguage.GetLanguage(UserSessionInfoRepository.Instance.CurrentSessionInfo.LanguageCode);

        datePicker.Width = 220;
        datePicker.MinWidth = 220;
        datePicker.MaxWidth = 220;
        datePicker.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
        datePicker.SelectedDateFormat = DatePickerFormat.Short;
        // The rate stores a DateOnly and DatePicker works with DateTime, so both bindings go
        // through the converter.
        datePicker.SetBinding(DatePicker.SelectedDateProperty, new Binding("uxRate.OpenDate") { Converter = new DateOnlyToDateTimeConverter() });
        // Binding DisplayDate to the same value makes the calendar open on the month of the stored
        // date.
        datePicker.SetBinding(DatePicker.DisplayDateProperty, new Binding("uxRate.OpenDate") { Converter = new DateOnlyToDateTimeConverter() });

        datePicker.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsOpenDateEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_OpenDate"), datePicker));
    }

    private void CreateCloseDate()
    {
        DatePicker datePicker = new DatePicker()
        {
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            VerticalContentAlignment = System.Windows.VerticalAlignment.Center
        };

        datePicker.Language = System.Windows.Markup.XmlLanguage.GetLanguage(UserSessionInfoRepository.Instance.CurrentSessionInfo.LanguageCode);

        datePicker.Width = 220;
        datePicker.MinWidth = 220;
        datePicker.MaxWidth = 220;
        datePicker.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
        datePicker.SelectedDateFormat = DatePickerFormat.Short;
        datePicker.SetBinding(DatePicker.SelectedDateProperty, new Binding("uxRate.CloseDate") { Converter = new DateOnlyToDateTimeConverter() });
        datePicker.SetBinding(DatePicker.DisplayDateProperty, new Binding("uxRate.CloseDate") { Converter = new DateOnlyToDateTimeConverter() });

        datePicker.SetBinding(IsEnabledProperty,
            new Binding(nameof(ManageRateActionModel.IsCloseDateEnabled))
            { Source = _model, Mode = BindingMode.OneWay });

        _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageRateActionView_CloseDate"), datePicker));
    }

    private void CreateSaveButton()
    {
        _saveButton = new Wpf.Ui.Controls.Button
        {
            Content = MessagesRepository.Instance.Get("CommonSaveButton"),
            Icon = new SymbolIcon(SymbolRegular.Save24),
            Height = 35,
            HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
        };

        // The converter combines two inputs, the model's CanSave and the change tracker's
        // HasChanges, so the button's enabled state updates whenever either of them changes.
        MultiBinding multiBinding = new MultiBinding
        {
            Mode = BindingMode.OneWay,
            Converter = new RateSaveButtonEnabledMultiConverter()
        };

        multiBinding.Bindings.Add(new Binding(nameof(ManageRateActionModel.CanSave)) { Source = _model });
        multiBinding.Bindings.Add(new Binding(nameof(PeltaZa.BL.Common.ObjectsChangeTracker<>.HasChanges)) { Source = _objectsChangeTracker });

        _saveButton.SetBinding(IsEnabledProperty, multiBinding);

        // After a successful save, tracking restarts on the current rate so that later changes are
        // measured from the saved values.
        _model.Saved += (_, _) => _objectsChangeTracker.StartTrack(_model.uxRate);
        // The model's handler is called with the button as sender and null event args.
        _saveButton.Click += (_, _) => _model.saveButton_Click(_saveButton, null);

        _grid.Children.Add(_saveButton);

        // Appends a 50-unit row after all field rows and places the button in it, so the button
        // always sits at the bottom of the form.
        _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });
        Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
        Grid.SetColumn(_saveButton, 2);
    }

    /// <summary>
    /// async void, so exceptions from the rate lookup are not returned to the navigation caller.
    /// ConnectedNavigationRouteItem must already be set before Add or Edit mode runs.
    /// </summary>
    public async void InitNavigation()
    {
        // FirstOrDefault on a KeyValuePair list returns a default pair with a null Value when the
        // key is absent. The pattern checks below then fail and nothing happens. When AnotherArgs
        // itself is null, the pair is null.
        KeyValuePair<string, object>? editWindowModePair = AnotherArgs?.FirstOrDefault(x => x.Key == "EditWindowMode");
        KeyValuePair<string, object>? rateIdPair = this.AnotherArgs?.FirstOrDefault(x => x.Key == "RateId");

        if (editWindowModePair?.Value is EnumEditWindowMode editWindowMode)
        {
            // IsEditMode is true only in Edit mode. View and Add both leave it false.
            _model.IsEditMode = editWindowMode == EnumEditWindowMode.Edit;

            switch (editWindowMode)
            {
                // View mode changes nothing. The fields keep whatever rate and enabled states the
                // model already has.
                case EnumEditWindowMode.View:

                    break;

                case EnumEditWindowMode.Add:

                    ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateActionView_AddNewRateTitle");
                    // Add mode starts from a new blank rate and lets the rate type be chosen. The
                    // rate group button is reset to search because the new rate has no group.
                    _model.uxRate = new UxRate();
                    _model.IsRateTypeEnabled = true;
                    switchButton?.SetFirstState();
                    // Tracking starts on the blank rate, so the save button enables once the user
                    // changes something, provided CanSave also allows it.
                    this._objectsChangeTracker.StartTrack(this._model.uxRate);
                    break;

                case EnumEditWindowMode.Edit:

                    ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageRateActionView_ManageRateTitle");
                    _model.IsRateTypeEnabled = false;

                    // A missing, non-int or non-positive RateId skips loading. The page then keeps
                    // its previous rate, with the rate type still locked.
                    if (rateIdPair?.Value is int rateId && rateId > 0)
                    {
                        // The service is resolved from the shared service provider.
                        // GetRequiredService throws if it isn't registered.
                        GetRateService getRateService = ServiceProviderServiceExtensions.GetRequiredService<GetRateService>(ServiceProviderSingleton.Instance.ServiceProvider);
                        UxCommonIdRequest uxCommonRateId = new UxCommonIdRequest()
                        {
                            Id = rateId
                        };

                        // ConfigureAwait(true) resumes on the UI thread, which is needed because
                        // the lines after it set the model and the button state.
                        UxRateResponse? response = await getRateService.CallApiHubAsync<UxRateResponse, UxCommonIdRequest>(uxCommonRateId).ConfigureAwait(true);

                        // If the call returns no rate, the model and change tracking are left as
                        // they were.
                        if (response?.Rate != null)
                        {
                            _model.uxRate = response.Rate;
                            // A RateGroupId of 0 means the loaded rate has no group, so the button
                            // offers search. Any other id puts it in its clear state.
                            if (_model.uxRate.RateGroupId != 0)
                            {
                                switchButton?.SetSecondState();
                            }
                            else
                            {
                                switchButton?.SetFirstState();
                            }

                            this._objectsChangeTracker.StartTrack(this._model.uxRate);
                        }
                    }
                    break;
            }
        }
    }

    public bool NavigatingAway(string destinationRoute)
    {
        // Leaving is allowed straight away when nothing has changed. Otherwise the unsaved-data
        // prompt is shown and its answer decides, and the || ensures the prompt appears only when
        // there are changes.
        return !_objectsChangeTracker.HasChanges || AlertsManager.ShowUnsavedDataMessageBox();
    }
}
