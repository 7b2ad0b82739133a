// Stand-in for WPF-UI (Wpf.Ui.Controls.InfoBar, InfoBadge): a closable message bar coloured by severity, and a
// small badge.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Wpf.Ui.Controls;

public enum InfoBarSeverity
{
    Informational,
    Success,
    Warning,
    Error,
}

public enum InfoBadgeSeverity
{
    Attention,
    Informational,
    Success,
    Caution,
    Critical,
}

public class InfoBar : UserControl
{
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title), typeof(string), typeof(InfoBar), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty MessageProperty = DependencyProperty.Register(
        nameof(Message), typeof(string), typeof(InfoBar), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty SeverityProperty = DependencyProperty.Register(
        nameof(Severity), typeof(InfoBarSeverity), typeof(InfoBar), new PropertyMetadata(InfoBarSeverity.Informational, (d, _) => ((InfoBar)d).Paint()));

    public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
        nameof(IsOpen), typeof(bool), typeof(InfoBar),
        new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((InfoBar)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

    private readonly Border _border = new() { CornerRadius = new CornerRadius(4), Padding = new Thickness(12, 8, 8, 8), BorderThickness = new Thickness(1) };
    private readonly SymbolIcon _icon = new() { FontSize = 20, Margin = new Thickness(0, 0, 12, 0), VerticalAlignment = VerticalAlignment.Top };

    public InfoBar()
    {
        Visibility = Visibility.Collapsed;
        // The close button is always shown in this stub, unlike WPF-UI, whose InfoBar hides it
        // when its IsClosable property is false; IsClosable does not exist here.
        var close = new Button { Icon = new SymbolIcon(SymbolRegular.Dismiss24, 12), Appearance = ControlAppearance.Transparent, BorderThickness = new Thickness(0), VerticalAlignment = VerticalAlignment.Top };
        close.Click += (_, _) => IsOpen = false;
        var title = new System.Windows.Controls.TextBlock { FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap };
        title.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding(nameof(Title)) { Source = this });
        var message = new System.Windows.Controls.TextBlock { TextWrapping = TextWrapping.Wrap };
        message.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding(nameof(Message)) { Source = this });
        var texts = new StackPanel();
        texts.Children.Add(title);
        texts.Children.Add(message);
        var layout = new DockPanel();
        DockPanel.SetDock(close, Dock.Right);
        DockPanel.SetDock(_icon, Dock.Left);
        layout.Children.Add(close);
        layout.Children.Add(_icon);
        layout.Children.Add(texts);
        _border.Child = layout;
        Content = _border;
        Paint();
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public InfoBarSeverity Severity
    {
        get => (InfoBarSeverity)GetValue(SeverityProperty);
        set => SetValue(SeverityProperty, value);
    }

    public bool IsOpen
    {
        get => (bool)GetValue(IsOpenProperty);
        set => SetValue(IsOpenProperty, value);
    }

    /// <summary>
    /// The colours here are fixed per severity and stay the same under the light and dark themes,
    /// unlike WPF-UI, whose InfoBar takes its colours from theme resources.
    /// </summary>
    private void Paint()
    {
        (Color color, SymbolRegular symbol) = Severity switch
        {
            InfoBarSeverity.Success => (Color.FromRgb(0x0F, 0x7B, 0x0F), SymbolRegular.CheckmarkCircle24),
            InfoBarSeverity.Warning => (Color.FromRgb(0x9D, 0x5D, 0x00), SymbolRegular.Warning24),
            InfoBarSeverity.Error => (Color.FromRgb(0xC4, 0x2B, 0x1C), SymbolRegular.ErrorCircle24),
            _ => (Color.FromRgb(0x00, 0x5F, 0xB8), SymbolRegular.Info24),
        };
        _border.Background = new SolidColorBrush(Color.FromArgb(0x30, color.R, color.G, color.B));
        _border.BorderBrush = new SolidColorBrush(color);
        _icon.Foreground = new SolidColorBrush(color);
        _icon.Symbol = symbol;
    }
}

public class InfoBadge : UserControl
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(string), typeof(InfoBadge), new PropertyMetadata(string.Empty, (d, e) => ((InfoBadge)d)._text.Text = (string)e.NewValue));

    public static readonly DependencyProperty SeverityProperty = DependencyProperty.Register(
        nameof(Severity), typeof(InfoBadgeSeverity), typeof(InfoBadge), new PropertyMetadata(InfoBadgeSeverity.Informational, (d, _) => ((InfoBadge)d).Paint()));

    private readonly Border _dot = new() { CornerRadius = new CornerRadius(8), MinWidth = 8, MinHeight = 8 };
    private readonly System.Windows.Controls.TextBlock _text = new() { Foreground = Brushes.White, FontSize = 11, Margin = new Thickness(4, 0, 4, 0), HorizontalAlignment = HorizontalAlignment.Center };

    public InfoBadge()
    {
        HorizontalAlignment = HorizontalAlignment.Right;
        _dot.Child = _text;
        Content = _dot;
        Paint();
    }

    public string Value
    {
        get => (string)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public InfoBadgeSeverity Severity
    {
        get => (InfoBadgeSeverity)GetValue(SeverityProperty);
        set => SetValue(SeverityProperty, value);
    }

    private void Paint()
    {
        _dot.Background = new SolidColorBrush(Severity switch
        {
            InfoBadgeSeverity.Attention => SystemColors.AccentColor,
            InfoBadgeSeverity.Success => Color.FromRgb(0x0F, 0x7B, 0x0F),
            InfoBadgeSeverity.Caution => Color.FromRgb(0x9D, 0x5D, 0x00),
            InfoBadgeSeverity.Critical => Color.FromRgb(0xC4, 0x2B, 0x1C),
            _ => Color.FromRgb(0x00, 0x5F, 0xB8),
        });
    }
}
