/*
 * Builds a company editing form in code, with ManageCompanyModel as its DataContext. Each
 * Create…Field method adds one labelled row to _listedRowElements, holding a control bound by
 * property path to the model. The constructor creates these rows in a fixed order and calls the
 * inherited Init. It then adds two grid columns, the senior cashier switch button and a Save
 * button whose enabled state comes from SaveButtonEnabledConverter. InitNavigation must run after
 * construction: it reads the edit mode from AnotherArgs, sets the route title, loads the model and
 * starts change tracking on _objectsChangeTracker.
 */
using System.Windows.Controls;
using System.Windows.Data;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Controls;
using PeltaZa.Controls.LiteSearchModal;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using BRIRAREN.Libs.BookKeeping;
using System;
using System.Collections.Generic;
using System.Linq;
using Wpf.Ui.Controls;

namespace PeltaZa.Pages.Companies.CompaniesActions.ManageCompanies
{
    class ManageCompanyView : ListedPage<ManageCompanyModel>, INavigationPage
    {
        /// <summary>
        /// InitNavigation writes Title on this item, so it must be assigned before that call.
        /// </summary>
        public NavigationRouteItem ConnectedNavigationRouteItem { get; set; }


        /// <summary>
        /// Reads and writes the model's list directly, so arguments passed in by navigation end up
        /// on the model.
        /// </summary>
        public List<KeyValuePair<string, object>> AnotherArgs { get => _manageCompanyModel.AnotherArgs; set => _manageCompanyModel.AnotherArgs = value; }
        public void InitNavigation()
        {
            // If no "EditWindowMode" key exists, FirstOrDefault yields a default pair whose Value
            // is null. The type test below then fails, and nothing is loaded or tracked.
            object? value = AnotherArgs.FirstOrDefault(x => x.Key == "EditWindowMode").Value;
            if (value is EnumEditWindowMode mode)
            {
                switch (mode)
                {
                    // Add mode loads an empty model, starts tracking and resets the switch to its
                    // first state, meaning no senior cashier is chosen.
                    case EnumEditWindowMode.Add:
                        {
                            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageCompanyView_AddNewCompanyTitle");
                            _manageCompanyModel.LoadAddMode();
                            _objectsChangeTracker.StartTrack(_manageCompanyModel);
                            _seniorIdSwitchButton?.SetFirstState();
                        }
                        break;

                    // Unlike Add, this branch does not touch the switch. Its state is set by the
                    // ModelLoaded handler registered in the constructor, whenever the model raises
                    // that event.
                    case EnumEditWindowMode.Edit:
                        {
                            ConnectedNavigationRouteItem.Title = MessagesRepository.Instance.Get("ManageCompanyView_ManageCompanyTitle");
                            _manageCompanyModel.LoadEditMode();
                            _objectsChangeTracker.StartTrack(_manageCompanyModel);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Created once in the constructor and never replaced, so every binding, the Save click
        /// handler and the switch button share this instance.
        /// </summary>
        ManageCompanyModel _manageCompanyModel;

        public ManageCompanyView()
        {
            _manageCompanyModel = new ManageCompanyModel();
            DataContext = _manageCompanyModel;
            // Each ModelLoaded restarts tracking and makes the switch mirror SeniorCashierId. For
            // example, an id of 12 shows the second state, while 0, a negative id or a null model
            // shows the first.
            _manageCompanyModel.ModelLoaded += (_, _) =>
            {
                _objectsChangeTracker.StartTrack(_manageCompanyModel);
                if (_manageCompanyModel?.SeniorCashierId > 0)
                {
                    _seniorIdSwitchButton?.SetSecondState();
                }
                else
                {
                    _seniorIdSwitchButton?.SetFirstState();
                }
            };
            // Call order fixes row order. SeniorCashierId is the ninth row added, so
            // _seniorIdRowIndex becomes 8, and that value is later used as the grid row for the
            // switch button.
            CreateNameField();
            CreateRegistrationIdField();
            CreateShopNameField();
            CreateShopAddressField();
            CreateTaxIdField();
            CreateCheckBoxGoodCodeField();
            CreateCheckBoxGoodNameField();
            CreateIsCheckboxEnabledField();
            CreateSeniorCashierIdField();
            CreateSeniorCashierPinField();
            CreatePosBankImplementationField();
            CreatePrivatBankMerchantIdField();
            CreateABankMerchantIdField();
            Init();
            // Added after Init: a 5-pixel gap column and an auto-sized column. The switch button
            // is placed at column index 4.
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(5) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = System.Windows.GridLength.Auto });
            // Must follow the Create…Field calls, because it depends on _seniorIdRowIndex. The
            // Save button comes last so that its new row goes below every field row.
            CreateSeniorCashierSwitchButton();
            CreateSaveButton();
        }


        private void CreateNameField()
        {
            var nameTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            // A path-only binding resolves against the DataContext (the model). For TextBox.Text,
            // WPF binds two-way by default.
            _ = nameTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "Name");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_Name"),
               nameTextBox));
        }

        private void CreateRegistrationIdField()
        {
            var registrationIdTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            _ = registrationIdTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "RegistrationId");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_RegistrationId"),
               registrationIdTextBox));
        }

        private void CreateShopNameField()
        {
            var shopNameTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            _ = shopNameTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "ShopName");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_ShopName"),
               shopNameTextBox));
        }

        private void CreateShopAddressField()
        {
            var shopAddressTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            _ = shopAddressTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "ShopAddress");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_ShopAddress"),
               shopAddressTextBox));
        }

        private void CreateTaxIdField()
        {
            var taxIdTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            _ = taxIdTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "TaxId");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_TaxId"),
               taxIdTextBox));
        }

        private void CreateIsCheckboxEnabledField()
        {
            var isCheckboxEnabled = new CheckBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
            };
            // Two-way, so toggling the box writes IsCheckboxEnabled on the model. Several other
            // controls here use that same property to set their IsEnabled.
            _ = isCheckboxEnabled.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsCheckboxEnabled") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_IsCheckboxEnabled"),
               isCheckboxEnabled));
        }

        private void CreateCheckBoxGoodCodeField()
        {
            var goodCodeTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            // The goods code can be edited only while IsCheckboxEnabled is true. This row is added
            // before the checkbox row, so it appears above it.
            _ = goodCodeTextBox.SetBinding(global::System.Windows.UIElement.IsEnabledProperty, new Binding("IsCheckboxEnabled") { Mode = BindingMode.OneWay });
            _ = goodCodeTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "CheckBoxGoodCode");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_CheckBoxGoodCode"),
               goodCodeTextBox));
        }

        private void CreateCheckBoxGoodNameField()
        {
            var goodNameTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
            };
            // Same enable rule as the goods code field. The converter requires both fields to be
            // non-blank when IsCheckboxEnabled is true.
            _ = goodNameTextBox.SetBinding(global::System.Windows.UIElement.IsEnabledProperty, new Binding("IsCheckboxEnabled") { Mode = BindingMode.OneWay });
            _ = goodNameTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, "CheckBoxGoodName");
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_CheckBoxGoodName"),
               goodNameTextBox));
        }

        private void CreateSeniorCashierIdField()
        {
            var seniorCashierIdTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
                IsEnabled = false, // Доступ блокировано, изменять можно только новой кнопкой
            };
            // The box is disabled at creation, so the id reaches the model only through the switch
            // button handlers, which set SeniorCashierId directly.
            _ = seniorCashierIdTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, new Binding("SeniorCashierId") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_SeniorCashierId"),
               seniorCashierIdTextBox));
            // Records this row's position in _listedRowElements so that
            // CreateSeniorCashierSwitchButton can place its button on the same grid row.
            _seniorIdRowIndex = _listedRowElements.Count - 1;
        }

        private void CreateSeniorCashierPinField()
        {
            var seniorCashierPinTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
            };
            // Enabled only in the IsCheckboxEnabled mode. With a positive SeniorCashierId in that
            // mode, a blank PIN keeps Save disabled.
            _ = seniorCashierPinTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, new Binding("SeniorCashierPin") { Mode = BindingMode.TwoWay });
            _ = seniorCashierPinTextBox.SetBinding(global::System.Windows.UIElement.IsEnabledProperty, new Binding("IsCheckboxEnabled") { Mode = BindingMode.OneWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_SeniorCashierPin"),
               seniorCashierPinTextBox));
        }

        private void CreatePosBankImplementationField()
        {
            var comboBox = new global::System.Windows.Controls.ComboBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
                DisplayMemberPath = "Value",
                SelectedValuePath = "Key",
                ItemsSource = new List<KeyValuePair<EnumPosBankImplementation, string>>()
                {
                    new(EnumPosBankImplementation.Undefined, MessagesRepository.Instance.Get("EnumPosBankImplementation_Undefined")),
                    new(EnumPosBankImplementation.PrivatBankEcr, MessagesRepository.Instance.Get("EnumPosBankImplementation_PrivatBankEcr")),
                    new(EnumPosBankImplementation.ABankSsi, MessagesRepository.Instance.Get("EnumPosBankImplementation_ABankSsi")),
                },
            };
            // With SelectedValuePath "Key", SelectedValue is the EnumPosBankImplementation item
            // itself. The model's PosBankImplementation therefore receives the enum value, and the
            // converter tests that value.
            _ = comboBox.SetBinding(global::System.Windows.Controls.ComboBox.SelectedValueProperty, new Binding("PosBankImplementation") { Mode = BindingMode.TwoWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_PosBankImplementation"),
               comboBox));
        }

        private void CreatePrivatBankMerchantIdField()
        {
            var merchantIdTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
                MaxLength = 30, // Максимальна довжина для PrivatBank MerchantId
            };
            _ = merchantIdTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, new Binding("PrivatBankMerchantId") { Mode = BindingMode.TwoWay });
            // Enabled only while the model's IsPrivatBankSelected is true. MaxLength caps typed
            // input at 30 characters.
            _ = merchantIdTextBox.SetBinding(global::System.Windows.UIElement.IsEnabledProperty, new Binding("IsPrivatBankSelected") { Mode = BindingMode.OneWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_PrivatBankMerchantId"),
               merchantIdTextBox));
        }

        private void CreateABankMerchantIdField()
        {
            var merchantIdTextBox = new global::Wpf.Ui.Controls.TextBox()
            {
                Width = 220,
                Height = 40,
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
                MaxLength = 30, // Максимальна довжина для ABank MerchantId
            };
            _ = merchantIdTextBox.SetBinding(global::Wpf.Ui.Controls.TextBox.TextProperty, new Binding("ABankMerchantId") { Mode = BindingMode.TwoWay });
            // Enabled only while IsABankSelected is true. When ABankSsi is chosen, a blank value
            // here keeps Save disabled.
            _ = merchantIdTextBox.SetBinding(global::System.Windows.UIElement.IsEnabledProperty, new Binding("IsABankSelected") { Mode = BindingMode.OneWay });
            _listedRowElements.Add(new ListedRowElement(MessagesRepository.Instance.Get("ManageCompany_ABankMerchantId"),
               merchantIdTextBox));
        }

        private int _seniorIdRowIndex = -1; // Индекс строки, где должна быть кнопка

        private global::Wpf.Ui.Controls.Button _saveButton;

        /// <summary>
        /// Remains null if no senior cashier row was recorded, which is why other members reach it
        /// through ?.
        /// </summary>
        private SwitchButton _seniorIdSwitchButton;

        private void CreateSeniorCashierSwitchButton()
        {
            // Without a recorded row there is nowhere to place the button. It is then never
            // created, and the field stays null.
            if (_seniorIdRowIndex < 0)
            {
                return;
            }

            var firstStateIcon = new SymbolIcon(SymbolRegular.Person48, 24);
            var secondStateIcon = new SymbolIcon(SymbolRegular.PeopleCheckmark24, 24);

            _seniorIdSwitchButton = new SwitchButton(firstStateIcon, secondStateIcon)
            {
                VerticalAlignment = global::System.Windows.VerticalAlignment.Top,
            };

            // Привязываем доступность кнопки к IsCheckboxEnabled
            _ = _seniorIdSwitchButton.SetBinding(global::System.Windows.UIElement.IsEnabledProperty,
                new Binding("IsCheckboxEnabled") { Mode = BindingMode.OneWay });

            // In the first state, a click opens the account search dialog. A non-null result
            // stores its UserId, for example 17, and switches the button to its second state. A
            // null result leaves both the model and the button unchanged.
            _seniorIdSwitchButton.ClickedFirstState += (_, _) =>
            {
                var userRes = LiteSearchModalController.ShowAccountSearchWindowDialog();

                if (userRes != null)
                {
                    var userResNotNull = userRes;

                    _manageCompanyModel.SeniorCashierId = userResNotNull.UserId;
                    _seniorIdSwitchButton.SetSecondState();
                }
            };


            // In the second state, a click clears the id to 0 and returns the button to its first
            // state. This is the reverse of the handler above.
            _seniorIdSwitchButton.ClickedSecondState += (_, _) =>
            {
                _manageCompanyModel.SeniorCashierId = 0;
                _seniorIdSwitchButton.SetFirstState();
            };

            _ = _grid.Children.Add(_seniorIdSwitchButton);

            Grid.SetRow(_seniorIdSwitchButton, _seniorIdRowIndex);
            // Column 4 comes after the two columns this class adds after Init.
            Grid.SetColumn(_seniorIdSwitchButton, 4); // Помещаем кнопку после кода
        }

        private void CreateSaveButton()
        {
            _saveButton = new global::Wpf.Ui.Controls.Button()
            {
                Content = MessagesRepository.Instance.Get("CommonSaveButton"),
                Icon = new SymbolIcon(SymbolRegular.Save24, 24),
                Height = 35,
                HorizontalAlignment = global::System.Windows.HorizontalAlignment.Right,
            };
            // The click goes straight to the model's handler. This view does no checking of its
            // own beyond the enabled state set below.
            _saveButton.Click += _manageCompanyModel.SaveClicked;

            // Создаем MultiBinding для отслеживания изменений
            var multiBinding = new MultiBinding()
            {
                Mode = BindingMode.OneWay,
                Converter = new SaveButtonEnabledConverter()
            };

            // The order of these bindings must match the converter's indexes 0 to 9. The converter
            // returns false with fewer than 8 values and checks the bank fields only when at least
            // 10 are present. Example: HasChanges true, Name "A", RegistrationId "1", ABankSsi
            // selected and a blank ABankMerchantId gives false.
            multiBinding.Bindings.Add(new Binding("HasChanges") { Source = _objectsChangeTracker });
            multiBinding.Bindings.Add(new Binding("Name") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("RegistrationId") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("CheckBoxGoodCode") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("CheckBoxGoodName") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("IsCheckboxEnabled") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("SeniorCashierId") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("SeniorCashierPin") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("PosBankImplementation") { Source = _manageCompanyModel });
            multiBinding.Bindings.Add(new Binding("ABankMerchantId") { Source = _manageCompanyModel });

            // Each source binding re-runs the converter when its source reports a change, so the
            // button updates as fields are edited.
            _ = _saveButton.SetBinding(global::System.Windows.UIElement.IsEnabledProperty, multiBinding);

            _ = _grid.Children.Add(_saveButton);
            // Appends a 50-pixel row after the rows already in the grid. Count - 1 then addresses
            // that new row, and the button sits there at column 2, right-aligned.
            _grid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new System.Windows.GridLength(50) });
            Grid.SetRow(_saveButton, _grid.RowDefinitions.Count - 1);
            Grid.SetColumn(_saveButton, 2);
        }
    }
}
