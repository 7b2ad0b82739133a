// Stand-in for WPF-UI (Wpf.Ui.Controls.CardAction): a clickable card with an icon, its content and a chevron.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Wpf.Ui.Controls;

public class CardAction : System.Windows.Controls.Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(CardAction), new PropertyMetadata(null));

    public static readonly DependencyProperty IsChevronVisibleProperty = DependencyProperty.Register(
        nameof(IsChevronVisible), typeof(bool), typeof(CardAction), new PropertyMetadata(true));

    public CardAction()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        Padding = new Thickness(14, 8, 14, 8);
        SetResourceReference(BackgroundProperty, "CardBackgroundFillColorDefaultBrush");

        var ancestor = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(CardAction), 1);
        var layout = new FrameworkElementFactory(typeof(DockPanel));
        var chevron = new FrameworkElementFactory(typeof(SymbolIcon));
        chevron.SetValue(SymbolIcon.SymbolProperty, SymbolRegular.ChevronRight12);
        chevron.SetValue(DockPanel.DockProperty, Dock.Right);
        chevron.SetBinding(VisibilityProperty, new Binding(nameof(IsChevronVisible)) { RelativeSource = ancestor, Converter = new BooleanToVisibilityConverter() });
        var icon = new FrameworkElementFactory(typeof(ContentPresenter));
        icon.SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(Icon)) { RelativeSource = ancestor });
        icon.SetValue(MarginProperty, new Thickness(0, 0, 12, 0));
        icon.SetValue(DockPanel.DockProperty, Dock.Left);
        var content = new FrameworkElementFactory(typeof(ContentPresenter));
        content.SetBinding(ContentPresenter.ContentProperty, new Binding());
        content.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
        layout.AppendChild(chevron);
        layout.AppendChild(icon);
        layout.AppendChild(content);
        ContentTemplate = new DataTemplate { VisualTree = layout };
    }

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public bool IsChevronVisible
    {
        get => (bool)GetValue(IsChevronVisibleProperty);
        set => SetValue(IsChevronVisibleProperty, value);
    }
}
