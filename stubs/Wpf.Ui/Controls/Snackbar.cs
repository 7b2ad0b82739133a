// Stand-in for WPF-UI (Wpf.Ui.Controls.Snackbar, SnackbarPresenter): a bar with icon, title and message that shows
// where it is placed for Timeout, coloured by its appearance.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Wpf.Ui.Controls;

/// <summary>The place a snackbar shows in: the program puts the presenter in its layout, and the snackbar shows in it.</summary>
public class SnackbarPresenter : ContentPresenter
{
}

public class Snackbar : ContentControl
{
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title), typeof(object), typeof(Snackbar), new PropertyMetadata(null));

    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(Snackbar), new PropertyMetadata(null));

    public static readonly DependencyProperty AppearanceProperty = DependencyProperty.Register(
        nameof(Appearance), typeof(ControlAppearance), typeof(Snackbar),
        new PropertyMetadata(ControlAppearance.Secondary, (d, e) => Appearances.Paint((Snackbar)d, (ControlAppearance)e.NewValue)));

    private int _shown;

    public Snackbar(SnackbarPresenter presenter)
    {
        Presenter = presenter;
        Visibility = Visibility.Collapsed;
        VerticalAlignment = VerticalAlignment.Bottom;
        HorizontalAlignment = HorizontalAlignment.Stretch;
        Margin = new Thickness(24, 0, 24, 24);
        Padding = new Thickness(16, 12, 16, 12);
        Panel.SetZIndex(this, 100);

        var border = new FrameworkElementFactory(typeof(Border));
        border.SetValue(Border.CornerRadiusProperty, new CornerRadius(8));
        border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
        border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(PaddingProperty));
        var layout = new FrameworkElementFactory(typeof(DockPanel));
        var icon = new FrameworkElementFactory(typeof(ContentPresenter));
        icon.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(IconProperty));
        icon.SetValue(MarginProperty, new Thickness(0, 0, 12, 0));
        var texts = new FrameworkElementFactory(typeof(StackPanel));
        var title = new FrameworkElementFactory(typeof(ContentPresenter));
        title.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(TitleProperty));
        title.SetValue(TextBlock.FontWeightProperty, FontWeights.SemiBold);
        var message = new FrameworkElementFactory(typeof(ContentPresenter));
        message.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(ContentProperty));
        texts.AppendChild(title);
        texts.AppendChild(message);
        layout.AppendChild(icon);
        layout.AppendChild(texts);
        border.AppendChild(layout);
        Template = new ControlTemplate(typeof(Snackbar)) { VisualTree = border };
        Appearances.Paint(this, Appearance);
    }

    public SnackbarPresenter Presenter { get; }

    public object Title
    {
        get => GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public ControlAppearance Appearance
    {
        get => (ControlAppearance)GetValue(AppearanceProperty);
        set => SetValue(AppearanceProperty, value);
    }

    public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(2);

    /// <summary>Shows the bar; it hides after Timeout unless it was shown again meanwhile.</summary>
    public async Task ShowAsync()
    {
        // Unlike WPF-UI, whose presenter queues snackbars and shows them one after another, this
        // stub puts the bar into the presenter at once; a later call raises _shown, so an earlier
        // call's timer ends without hiding the bar.
        var shown = ++_shown;
        Presenter.Content = this;
        Visibility = Visibility.Visible;
        await Task.Delay(Timeout);
        if (shown == _shown)
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
