// Stand-in for WPF-UI (Wpf.Ui.Controls.ControlAppearance): the colour scheme of a control.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Wpf.Ui.Controls;

public enum ControlAppearance
{
    Primary,
    Secondary,
    Info,
    Dark,
    Light,
    Danger,
    Success,
    Caution,
    Transparent,
}

internal static class Appearances
{
    /// <summary>Paints the control for its appearance; Secondary keeps the theme's own colours.</summary>
    public static void Paint(Control control, ControlAppearance appearance)
    {
        Color? back = appearance switch
        {
            ControlAppearance.Primary => SystemColors.AccentColor,
            ControlAppearance.Info => Color.FromRgb(0x00, 0x5F, 0xB8),
            ControlAppearance.Dark => Color.FromRgb(0x20, 0x20, 0x20),
            ControlAppearance.Light => Color.FromRgb(0xF3, 0xF3, 0xF3),
            ControlAppearance.Danger => Color.FromRgb(0xC4, 0x2B, 0x1C),
            ControlAppearance.Success => Color.FromRgb(0x0F, 0x7B, 0x0F),
            ControlAppearance.Caution => Color.FromRgb(0x9D, 0x5D, 0x00),
            ControlAppearance.Transparent => Colors.Transparent,
            _ => null,
        };
        if (back is null)
        {
            control.ClearValue(Control.BackgroundProperty);
            control.ClearValue(Control.ForegroundProperty);
            return;
        }

        control.Background = new SolidColorBrush(back.Value);
        if (appearance != ControlAppearance.Transparent)
        {
            control.Foreground = appearance == ControlAppearance.Light ? Brushes.Black : Brushes.White;
        }
    }

    /// <summary>A content template that puts the control's Icon before its content.</summary>
    public static DataTemplate IconBeforeContent(Type owner)
    {
        var panel = new FrameworkElementFactory(typeof(StackPanel));
        panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        var icon = new FrameworkElementFactory(typeof(ContentPresenter));
        icon.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding("Icon")
        {
            RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, owner, 1),
        });
        icon.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 6, 0));
        icon.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        var content = new FrameworkElementFactory(typeof(ContentPresenter));
        content.SetBinding(ContentPresenter.ContentProperty, new System.Windows.Data.Binding());
        content.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        panel.AppendChild(icon);
        panel.AppendChild(content);
        return new DataTemplate { VisualTree = panel };
    }
}
