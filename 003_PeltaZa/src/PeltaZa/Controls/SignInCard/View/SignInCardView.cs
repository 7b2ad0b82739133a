/*
 * Builds the sign-in overlay in code: a grid holding a semi-transparent gray layer and a centered
 * card. The card holds a header image, a title, a user-name box, a password box, an error line and
 * a login button. The view model is the DataContext and also the source of the grid's visibility
 * binding, so the whole overlay appears and disappears with its IsVisible flag. Show and Hide
 * toggle it, and Show also supplies the callback run after a successful login. The small factory
 * classes at the end create each styled control, with texts looked up from MessagesRepository when
 * the view is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using PeltaZa.BL.Enums;
using PeltaZa.BL.Repository;
using PeltaZa.Converters;
using PeltaZa.Handlers.Fonts;
using PeltaZa.Handlers.Resources;
using PeltaZa.Handlers.Themes;
using Wpf.Ui.Controls;
using Border = System.Windows.Controls.Border;
using Button = Wpf.Ui.Controls.Button;
using Grid = System.Windows.Controls.Grid;
using Image = System.Windows.Controls.Image;
using PasswordBox = Wpf.Ui.Controls.PasswordBox;
using StackPanel = System.Windows.Controls.StackPanel;
using TextBlock = Wpf.Ui.Controls.TextBlock;
using TextBox = Wpf.Ui.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace PeltaZa.Controls.SignInCard.View;

internal class SignInCardView : UserControl
{
    private readonly SignInCardViewModel? _viewModel;
    private readonly Grid _grid;

    public SignInCardView()
    {
        _viewModel = new SignInCardViewModel();
        // Children inherit this DataContext, so bindings that set no Source resolve against the
        // view model.
        DataContext = _viewModel;

        _grid = new Grid();

        Border card = CardCreate();
        Border transparentBackground = SetBackground();

        // The background is added first so that the card, in the same grid cell, is drawn above
        // it.
        _grid.Children.Add(transparentBackground);
        _grid.Children.Add(card);
        SetBinding(_grid);
        Content = _grid;
    }

    /// <summary>
    /// A hit-testable background stretched over the grid receives mouse input, so clicks don't
    /// reach the controls beneath while the overlay is shown.
    /// </summary>
    private static Border SetBackground() =>
        new()
        {
            IsHitTestVisible = true,
            Background = Brushes.Gray,
            Opacity = 0.7d
        };

    private Border CardCreate()
    {
        var card = new Border
        {
            IsHitTestVisible = true,
            Opacity = 1,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
        };
        // The theme is read once, at construction, so a later theme switch does not recolour an
        // existing card.
        if (ThemeModeController.CurrentTheme == EnumTheme.Dark)
            card.Background = ThemeModeController.GetCurrentThemeBackgroundTertiaryBrush();
        else
            card.Background = Brushes.White;
        card.CornerRadius = new CornerRadius(10, 10, 10, 10);
        card.Child = StackpanelCreate();
        return card;
    }

    private void SetBinding(Grid target)
    {
        var visibilityBinding = new Binding(nameof(SignInCardViewModel.IsVisible))
        {
            Source = _viewModel,
            Converter = new BoolToVisibilityConverter(),
            Mode = BindingMode.TwoWay
        };
        target.SetBinding(VisibilityProperty, visibilityBinding);
    }

    private StackPanel StackpanelCreate()
    {
        var stackPanel = new StackPanel();
        var border = SignInTopPanelFactory.TopPanelCreate();
        var title = SignInTitleFactory.TitleCreate();
        var mailTextBox = SingInMailFactory.MailTextBoxCreate();
        // nameof(SignInCardModel.UserName) only supplies the path string. The path resolves
        // against the DataContext, the view model, which has a property of the same name.
        mailTextBox.SetBinding(TextBox.TextProperty, new Binding(nameof(SignInCardModel.UserName)));
        var passwordBox = SignInPasswordBoxFactory.PasswordBoxCreate();
        passwordBox = SignInPasswordBoxFactory.PasswordBoxCreate();
        // Each change to the password box is copied into the view model. This is how the password
        // reaches the model for validation and SignIn.
        passwordBox.PasswordChanged += (s, e) => { _viewModel!.Password = passwordBox!.Password; };
        var unAuthorizedText = new TextBlock
        {
            Foreground = Brushes.Red,
            Text = MessagesRepository.Instance.Get("SignInCardView_Unauthenticated"),
            Padding = new Thickness(14, 0, 0, 0),
            Margin = new Thickness(14, 0, 0, 0),
        };
        // The error line is hidden unless IsErrorMessageVisible is true. Like the user-name
        // binding, it resolves against the view model through the DataContext.
        unAuthorizedText.SetBinding(VisibilityProperty,
            new Binding(nameof(SignInCardModel.IsErrorMessageVisible))
            {
                Converter = new BoolToVisibilityConverter()
            });
        var button = SignInLoginButtonFactory.LogInButtonCreate();
        // The button passes itself as sender, which satisfies the Button cast in Clicked.
        button.Click += (sender, _) => _viewModel!.Clicked(sender);

        stackPanel.Children.Add(border);
        stackPanel.Children.Add(title);
        stackPanel.Children.Add(mailTextBox);
        stackPanel.Children.Add(passwordBox);
        stackPanel.Children.Add(unAuthorizedText);
        stackPanel.Children.Add(button);
        return stackPanel;
    }

    /// <summary>
    /// The order of the two assignments does not matter, because the action is read only when a
    /// click reaches SignIn.
    /// </summary>
    public void Show(Action loginSuccessAction)
    {
        _viewModel!.IsVisible = true;
        _viewModel.LoginSuccessAction = loginSuccessAction;
    }

    public void Hide()
    {
        _viewModel!.IsVisible = false;
    }
}

internal static class SignInLoginButtonFactory
{
    /// <summary>
    /// The 350 width matches the input boxes, which all sit inside the 400-wide header's column.
    /// </summary>
    public static Button LogInButtonCreate()
    {
        var button = new Button
        {
            Width = 350,
            Content = MessagesRepository.Instance.Get("SignInLoginButtonFactory_LogIn"),
            FontFamily = FontsController.MainAppFont,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Padding = new Thickness(10, 10, 10, 10),
            Margin = new Thickness(10, 35, 10, 30),
            Appearance = ControlAppearance.Info
        };
        return button;
    }
}

internal class SignInPasswordBoxFactory
{
    public static PasswordBox PasswordBoxCreate()
    {
        var passwordBox = new PasswordBox()
        {
            Width = 350,
            PlaceholderText = MessagesRepository.Instance.Get("SignInPasswordBoxFactory_PasswordPlaceholder"),
            Padding = new Thickness(10),
            Margin = new Thickness(10),
        };
        return passwordBox;
    }
}

internal static class SignInTitleFactory
{
    public static TextBlock TitleCreate()
    {
        return new TextBlock
        {
            Text = MessagesRepository.Instance.Get("SignInTitleFactory_Title"),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            TextAlignment = TextAlignment.Center,
            FontFamily = FontsController.MainAppFont,
            FontSize = 25,
            FontWeight = FontWeights.Bold,
            Padding = new Thickness(20, 25, 20, 45)
        };
    }
}

internal class SignInTopPanelFactory
{
    public static Border TopPanelCreate()
    {
        var image = new Image
        {
            Width = 100,
            Height = 100,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Source = new BitmapImage(ResourcesManager.IconImageUri)
        };
        var border = new Border
        {
            Width = 400,
            Height = 125,
            CornerRadius = new CornerRadius(10),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Background = new LinearGradientBrush(new GradientStopCollection
            {
                new()
                {
                    // The two fixed colours are the endpoints of the header gradient. The !
                    // operator only silences the nullable warning before the cast to Color.
                    Color = (Color)ColorConverter.ConvertFromString("#0A0E17")!,
                    Offset = 0.0,
                },
                new()
                {
                    Color = (Color)ColorConverter.ConvertFromString("#141B2F")!,
                    Offset = 1.0
                }
            }),
            Child = image,
            Margin = new Thickness(0),
            Opacity = 1,
        };
        // This replaces the uniform radius set in the initializer, so that only the top corners
        // are rounded and the header follows the card's rounded top edge.
        border.CornerRadius = new CornerRadius(10, 10, 0, 0);
        return border;
    }
}

internal class SingInMailFactory
{
    public static TextBox MailTextBoxCreate()
    {
        var textBox = new TextBox()
        {
            Width = 350,
            PlaceholderText = MessagesRepository.Instance.Get("SingInMailFactory_LoginPlaceholder"),
            Padding = new Thickness(10),
            Margin = new Thickness(10),
        };
        return textBox;
    }
}
