// Stand-in for WPF-UI (Wpf.Ui.Controls.TitleBar): the bar at the top of a FluentWindow with its icon, title and
// minimize, maximize, help and close buttons; it drags the window.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Wpf.Ui.Controls;

public class TitleBar : UserControl
{
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title), typeof(string), typeof(TitleBar), new PropertyMetadata(null));

    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(TitleBar), new PropertyMetadata(null));

    private readonly Button _help = CaptionButton(SymbolRegular.QuestionCircle48);
    private readonly Button _minimize = CaptionButton(SymbolRegular.Subtract24);
    private readonly Button _maximize = CaptionButton(SymbolRegular.Maximize20);
    private readonly Button _close = CaptionButton(SymbolRegular.Dismiss24);
    private bool _canMaximize = true;

    public TitleBar()
    {
        Height = 30;
        _help.Visibility = Visibility.Collapsed;
        _help.Click += (_, e) => HelpClicked?.Invoke(this, e);
        _minimize.Click += (_, _) => Window.GetWindow(this)!.WindowState = WindowState.Minimized;
        _maximize.Click += (_, _) => ToggleMaximize();
        _close.Click += (_, e) =>
        {
            CloseClicked?.Invoke(this, e);
            if (Window.GetWindow(this) is { IsVisible: true } window)
            {
                window.Close();
            }
        };

        var icon = new ContentPresenter { Margin = new Thickness(0, 0, 8, 0), MaxHeight = 16, VerticalAlignment = VerticalAlignment.Center };
        icon.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding(nameof(Icon)) { Source = this });
        var title = new System.Windows.Controls.TextBlock { VerticalAlignment = VerticalAlignment.Center };
        title.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new System.Windows.Data.Binding(nameof(Title)) { Source = this });

        var buttons = new StackPanel { Orientation = Orientation.Horizontal };
        buttons.Children.Add(_help);
        buttons.Children.Add(_minimize);
        buttons.Children.Add(_maximize);
        // WPF-UI's title bar can hide its close button through ShowClose, but this stub has no
        // such property, so the close button always shows.
        buttons.Children.Add(_close);
        var bar = new DockPanel { Background = System.Windows.Media.Brushes.Transparent, LastChildFill = false };
        DockPanel.SetDock(buttons, Dock.Right);
        bar.Children.Add(buttons);
        bar.Children.Add(icon);
        bar.Children.Add(title);
        bar.MouseLeftButtonDown += (_, e) =>
        {
            if (e.ClickCount == 2 && CanMaximize)
            {
                ToggleMaximize();
            }
            else if (e.ButtonState == MouseButtonState.Pressed)
            {
                Window.GetWindow(this)?.DragMove();
            }
        };
        Content = bar;
    }

    public event TypedEventHandler<TitleBar, RoutedEventArgs> CloseClicked;

    public event TypedEventHandler<TitleBar, RoutedEventArgs> HelpClicked;

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public bool CanMaximize
    {
        get => _canMaximize;
        set
        {
            _canMaximize = value;
            _maximize.IsEnabled = value;
        }
    }

    public bool ShowMaximize
    {
        get => _maximize.Visibility == Visibility.Visible;
        set => _maximize.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    public bool ShowMinimize
    {
        get => _minimize.Visibility == Visibility.Visible;
        set => _minimize.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    public bool ShowHelp
    {
        get => _help.Visibility == Visibility.Visible;
        set => _help.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ToggleMaximize()
    {
        var window = Window.GetWindow(this);
        if (window != null && CanMaximize)
        {
            window.WindowState = window.WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }
    }

    private static Button CaptionButton(SymbolRegular symbol) => new()
    {
        Icon = new SymbolIcon(symbol, 12),
        Width = 44,
        Padding = new Thickness(0),
        BorderThickness = new Thickness(0),
        Appearance = ControlAppearance.Transparent,
        Focusable = false,
    };
}
