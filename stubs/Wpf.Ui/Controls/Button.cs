// Stand-in for WPF-UI (Wpf.Ui.Controls.Button): a WPF Button with an icon and an appearance.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Wpf.Ui.Controls;

public class Button : System.Windows.Controls.Button
{
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(Button), new PropertyMetadata(null));

    public static readonly DependencyProperty AppearanceProperty = DependencyProperty.Register(
        nameof(Appearance), typeof(ControlAppearance), typeof(Button),
        new PropertyMetadata(ControlAppearance.Secondary, (d, e) => Appearances.Paint((Button)d, (ControlAppearance)e.NewValue)));

    public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
        nameof(CornerRadius), typeof(CornerRadius), typeof(Button), new PropertyMetadata(new CornerRadius(4), (d, _) => ((Button)d).RoundCorners()));

    public Button()
    {
        ContentTemplate = Appearances.IconBeforeContent(typeof(Button));
    }

    public CornerRadius CornerRadius
    {
        get => (CornerRadius)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        RoundCorners();
    }

    /// <summary>Gives the outer border of the button's template the corner radius.</summary>
    private void RoundCorners()
    {
        if (VisualTreeHelper.GetChildrenCount(this) > 0 && VisualTreeHelper.GetChild(this, 0) is Border border)
        {
            border.CornerRadius = CornerRadius;
        }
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
}
