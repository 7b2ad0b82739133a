/*
 * Builds a user-creation form in code as a list of labelled rows, each control bound to a
 * CreateUserPageModel that also serves as the DataContext. The constructor adds the rows in a
 * fixed order, calls the base Init, then appends a save row. Several controls are placed by
 * hard-coded grid row and column numbers, so those numbers rely on that order. Phone verification,
 * password-confirmation visibility, saving and unsaved-change checks on navigation are all handed
 * to the model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PeltaZa.BL.Repository;
using PeltaZa.Converters;
using PeltaZa.Handlers.Alerts;
using PeltaZa.Navigation.NavigationManagement;
using PeltaZa.Pages.ListedPages;
using PeltaZa.Resources.Shell.Settings.System;
using log4net;
using System.Text.RegularExpressions;
using Wpf.Ui.Controls;
using Binding = System.Windows.Data.Binding;
using Grid = System.Windows.Controls.Grid;
using TextBox = Wpf.Ui.Controls.TextBox;

namespace PeltaZa.Pages.CreateUserPage.View;

internal class CreateUserPageView : ListedPage<CreateUserPageModel>, INavigationPage
{
    /// <summary>
    /// Created once in the constructor and used as the DataContext, so relative binding paths such
    /// as "user.UserName" or nameof(...) resolve against this instance.
    /// </summary>
    private CreateUserPageModel _createUserPageModel;
    public NavigationRouteItem? ConnectedNavigationRouteItem { get; set; }
    public List<KeyValuePair<string, object>>? AnotherArgs { get; set; }
    
    public CreateUserPageView() : base()
    {
        _createUserPageModel = new CreateUserPageModel();
       
        DataContext = _createUserPageModel;

        // The call order sets each row's position: first name 0, last name 1, email 2, phone 3,
        // login 4, password 5, confirmation 6, group 7, birthday 8, language 9, OTP 10. The check
        // marks placed at rows 5 and 6 depend on this order.
        CreateFirstNameRow();  
        CreateLastNameRow();
        CreateMailRow();
        CreatePhoneNumberRow();
        CreateLoginRow();
        CreatePasswordRow();
        CreateUserGroupRow();
        CreateBirthdayDate();
        CreateLanguageComboboxRow();
        CreateOtpRow();

        // All rows must be in _listedRowElements before Init is called.
        Init();
        // An extra auto-width column is appended after Init has set up the grid; the verify button
        // and both check marks are placed in column index 3.
        _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
        
        // Runs after Init, so the row it appends comes after every row that exists at that point.
        CreateSaveButton();
    }

    private void CreateFirstNameRow()
    {
        var element = new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_FirstName"),
        new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
        });
        
        element.DataControl!.SetBinding(System.Windows.Controls.TextBox.TextProperty,
            new Binding("user.Person.FirstName"));


        _listedRowElements.Add(element);
    }

    private void CreateLastNameRow()
    {
        var element = new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_LastName"),
        new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
        });

        element.DataControl!.SetBinding(System.Windows.Controls.TextBox.TextProperty,
            new Binding("user.Person.LastName"));

        _listedRowElements.Add(element);
    }


    private void CreateMailRow()
    {
        var element = new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_Email"),
        new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
        });

        element.DataControl!.SetBinding(System.Windows.Controls.TextBox.TextProperty,
            new Binding("user.Person.Email.EmailAddress"));

        _listedRowElements.Add(element);
    }

    private void CreatePhoneNumberRow()
    {
        // Built by hand rather than inline so that the digit filter and the converter binding can
        // be attached after the row element is created.
        var numberTextBox = new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
        };

        // Typed characters that are not digits are rejected, so the user cannot type a "+". The
        // converter below is given "+" as its parameter.
        numberTextBox.PreviewTextInput += TextBox_PreviewTextInput;

        ListedRowElement listedRowElement = new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_PhoneNumber"),
        numberTextBox);
        _listedRowElements.Add(listedRowElement);

        // Unlike most rows, the path starts from the model's FirstPhone rather than from "user".
        numberTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty,
            new Binding("FirstPhone.PhoneNumber")
            { 
                Converter = new StringAddConverter(), 
                ConverterParameter = "+" 
            });

       
       // Taken right after the phone row is added, so it is that row's list index (3). The verify
       // button is put on the same grid row, which assumes grid rows follow list positions.
       int listedRowElementIndex = _listedRowElements.Count - 1;
        var verifyPhoneButton = new Wpf.Ui.Controls.Button 
        {  
            Content = PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CommonVerifyButton"), 
            Icon = new SymbolIcon() 
            { 
                Symbol = SymbolRegular.Call24 
            },
            Height = 35,
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new( 8 , 0, 0, 0),
            VerticalAlignment = VerticalAlignment.Top,
        };

        verifyPhoneButton.Click += (_, _) =>
        {
            _createUserPageModel.VerifyPhone();
        };
        _grid.Children.Add( verifyPhoneButton );

        Grid.SetRow(verifyPhoneButton, listedRowElementIndex);
        Grid.SetColumn(verifyPhoneButton, 3);
    }

    private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        // Text holds only the newly typed characters, so each keystroke is checked on its own, not
        // the whole box contents.
        if (!IsTextNumeric(e.Text  ))
        {
            e.Handled = true;
        }
    }

    private static bool IsTextNumeric(string text)
    {
        // Because of the "+" quantifier, an empty string does not match, so empty input is also
        // marked handled.
        return Regex.IsMatch(text, @"^[0-9]+$");
    }

    private void CreateLoginRow()
    {
        var loginTextBox = new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };
        // Bound to user.UserName, so the value is the account login and not a field of Person.
        loginTextBox.SetBinding(TextBox.TextProperty,
            new Binding("user.UserName"));

        ListedRowElement listedRowElement = new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_Login"),
        loginTextBox);

        _listedRowElements.Add(listedRowElement);
    }


    private void CreatePasswordRow()
    {

        // The confirmation box is created first because the password box's handler below shows,
        // hides and clears it.
        var textBoxConfirm = new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top
        };
        textBoxConfirm.SetBinding(TextBox.TextProperty,
            new Binding(nameof(_createUserPageModel.PasswordConfirmation)));

        // Passes each edit of the confirmation text to the model alongside the two-way binding to
        // PasswordConfirmation.
        textBoxConfirm.TextChanged += (_, args) =>
        {
            var text = (args.Source as TextBox)!.Text;
            _createUserPageModel.InvokeConfirmationPasswordChanging(text);
        };
        ListedRowElement listedRowElementNew = new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_PasswordConfirm"),
            textBoxConfirm
        );
       
        // When the element raises Activated, its row height is set to 0, so the confirmation row
        // is hidden until a password is typed.
        listedRowElementNew.Activated+=(_, _) =>
        {
            listedRowElementNew.AnccessterRowDefinition.Height = new GridLength(0);
        };

        var checkCross = new CheckCrossControll()
        {
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(5, 5, 0, 0),
        };
        _grid.Children.Add(checkCross);
        // Check mark for the confirmation row (grid row 6). It is visible only while
        // IsPasswordChanging is true and shows IsPasswordAndConfirmationSame.
        checkCross.SetBinding(CheckCrossControll.IsCheckProperty,
            new Binding(nameof(_createUserPageModel.IsPasswordAndConfirmationSame)));
        checkCross.SetBinding(VisibilityProperty, new Binding(nameof(_createUserPageModel.IsPasswordChanging)) 
        {
            Converter = new BoolToVisibilityConverter()
        });
        Grid.SetColumn(checkCross, 3);
        Grid.SetRow(checkCross, 6);

        var textBox = new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            PlaceholderText = PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_PasswordPlaceholder")
        };
        textBox.SetBinding(TextBox.TextProperty,
              new Binding("user.Password"));
        // Each password edit tells the model first and then shows or hides the confirmation row
        // depending on whether the password is empty.
        textBox.TextChanged += (_, args) =>
        {
            var text = (args.Source as TextBox)!.Text;
            _createUserPageModel.InvokeIsPasswordChanging(text);


            if(!string.IsNullOrEmpty(textBox.Text))
            {
                listedRowElementNew.AnccessterRowDefinition.Height = new GridLength(50, GridUnitType.Star);
            }
            else
            {
                listedRowElementNew.AnccessterRowDefinition.Height = new GridLength(0, GridUnitType.Star);
                // Clearing the confirmation raises its own TextChanged, which passes an empty
                // string to InvokeConfirmationPasswordChanging, so the model is reset as well.
                textBoxConfirm.Text = string.Empty;
            }
                
            
        };

        // Second check mark, bound to the same two properties, placed on the password row (grid
        // row 5), so both rows show the same state.
        var checkCross2 = new CheckCrossControll()
        {
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(5, 5, 0, 0),
        };
        _grid.Children.Add(checkCross2);
        checkCross2.SetBinding(VisibilityProperty, new Binding(nameof(_createUserPageModel.IsPasswordChanging))
        {
            Converter = new BoolToVisibilityConverter()
        });
        checkCross2.SetBinding(CheckCrossControll.IsCheckProperty,
            new Binding(nameof(_createUserPageModel.IsPasswordAndConfirmationSame)));
        Grid.SetColumn(checkCross2, 3);
        Grid.SetRow(checkCross2, 5);

        // The password row is added before the confirmation row, giving list positions 5 and 6 to
        // match the check marks.
        _listedRowElements.Add(new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_Password"),
            textBox));
        _listedRowElements.Add(listedRowElementNew);
    }

    private void CreateUserGroupRow()
    {
        // Lists the model's groups, showing Name and using Id as the selected value.
        var comboboxUserGroup = new ComboBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            ItemsSource = _createUserPageModel.UxUserGroupList,
            DisplayMemberPath = nameof(BL.DTO.Sessions.UxUserGroupLite.Name),
            SelectedValuePath = nameof(BL.DTO.Sessions.UxUserGroupLite.Id),
        };
        // No selection binding is set. The control itself is handed to the model.
        _createUserPageModel.GroupCombobox = comboboxUserGroup;

        _listedRowElements.Add(new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_UserGroup"), 
            comboboxUserGroup));  
    }

    private void CreateBirthdayDate()
    {
        var birthdayDate = new DatePicker
        {
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            VerticalContentAlignment = VerticalAlignment.Center,
            Language = System.Windows.Markup.XmlLanguage.GetLanguage(UserSessionInfoRepository.Instance
                .CurrentSessionInfo.LanguageCode),
            Width = 220,
            MinWidth = 220,
            MaxWidth = 220,
            HorizontalAlignment = HorizontalAlignment.Center,
            SelectedDateFormat = DatePickerFormat.Short
        };

        // Both the selected date and the calendar's display date come from the same DateOfBirth
        // value through the DateOnly converter.
        birthdayDate.SetBinding(DatePicker.SelectedDateProperty,
            new Binding("user.Person.DateOfBirth")
                { Converter = new DateOnlyToDateTimeConverter() });

        birthdayDate.SetBinding(DatePicker.DisplayDateProperty,
            new Binding("user.Person.DateOfBirth")
                { Converter = new DateOnlyToDateTimeConverter() });
        _listedRowElements.Add(new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_Birthday"), birthdayDate));
    }

    private void CreateLanguageComboboxRow()
    {
        var comboboxLanguage = new ComboBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
            ItemsSource = GlobalSettingsRepository.Instance.SupportedLanguages,
        };
        // Selection binds to user.LanguageCode. An item is shown as selected only when the code
        // equals one of the SupportedLanguages entries.
        comboboxLanguage.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, new Binding("user.LanguageCode"));
         _listedRowElements.Add(new ListedRowElement(PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CreateUserPageView_Language"),
             comboboxLanguage));

    }

    private void CreateOtpRow()
    {
        var textBox = new TextBox()
        {
            Width = 220,
            Height = 40,
            VerticalAlignment = VerticalAlignment.Top,
        };
        // This label is the literal "OTP" and is not looked up in MessagesRepository like the
        // other labels.
        _listedRowElements.Add(new ListedRowElement("OTP",
          textBox));

        textBox.SetBinding(TextBox.TextProperty,
            new Binding(nameof(_createUserPageModel.Otp)));
    }

    private void CreateSaveButton()
    {
        var button = new Wpf.Ui.Controls.Button { Content = PeltaZa.BL.Repository.MessagesRepository.Instance.Get("CommonSaveButton"), Icon = new SymbolIcon() { Symbol = SymbolRegular.Save24 } };
        button.Click += SaveButton_Click;
        button.Height = 35;
        button.HorizontalAlignment = HorizontalAlignment.Right;
        // The string overload creates a binding to HasChanges, so Save stays disabled until the
        // model reports changes.
        button.SetBinding(IsEnabledProperty, nameof(_createUserPageModel.HasChanges));
        _grid.Children.Add(button);

        // A fixed 50-pixel row is appended, and the button goes into that last row at column 2,
        // aligned right.
        _grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(50) });

        Grid.SetRow(button, _grid.RowDefinitions.Count - 1);
        Grid.SetColumn(button, 2);
    }

    

    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
        _createUserPageModel.CreateUser();
    }
    public bool NavigatingAway(string destinationRoute)
    {
        // Navigation is allowed at once when nothing has changed. Otherwise the result of the
        // unsaved-data prompt decides whether to leave.
        return !_createUserPageModel.HasChanges ? true : AlertsManager.ShowUnsavedDataMessageBox();
    }
}
