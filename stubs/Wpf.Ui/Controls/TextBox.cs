// Stand-in for WPF-UI (Wpf.Ui.Controls.TextBox, PasswordBox): WPF text boxes that show a placeholder while empty.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Wpf.Ui.Controls;

public class TextBox : System.Windows.Controls.TextBox
{
    public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register(
        nameof(PlaceholderText), typeof(string), typeof(TextBox), new PropertyMetadata(string.Empty, (d, _) => ((TextBox)d)._placeholder.Redraw()));

    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
        nameof(Icon), typeof(IconElement), typeof(TextBox), new PropertyMetadata(null, (d, _) => ((TextBox)d).ShowIcon()));

    private readonly Placeholder _placeholder;
    private IconAdorner _icon;

    public TextBox()
    {
        _placeholder = new Placeholder(this, () => string.IsNullOrEmpty(Text), () => PlaceholderText);
        TextChanged += (_, _) => _placeholder.Redraw();
        Loaded += (_, _) => ShowIcon();
    }

    public string PlaceholderText
    {
        get => (string)GetValue(PlaceholderTextProperty);
        set => SetValue(PlaceholderTextProperty, value);
    }

    public IconElement Icon
    {
        get => (IconElement)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    /// <summary>Draws the icon at the left edge inside the box, the text moved right of it.</summary>
    private void ShowIcon()
    {
        var layer = AdornerLayer.GetAdornerLayer(this);
        if (layer == null)
        {
            return;
        }

        if (_icon != null)
        {
            layer.Remove(_icon);
            Padding = new Thickness(Padding.Left - _icon.Width, Padding.Top, Padding.Right, Padding.Bottom);
            _icon = null;
        }

        if (Icon != null)
        {
            // This stub always draws the icon on the left, while WPF-UI's TextBox can also place
            // it on the right through IconPlacement.
            _icon = new IconAdorner(this, Icon) { Width = 28 };
            layer.Add(_icon);
            Padding = new Thickness(Padding.Left + _icon.Width, Padding.Top, Padding.Right, Padding.Bottom);
        }
    }

    private sealed class IconAdorner : Adorner
    {
        private readonly IconElement _icon;

        public IconAdorner(UIElement box, IconElement icon) : base(box)
        {
            _icon = icon;
            IsHitTestVisible = false;
            AddVisualChild(icon);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => _icon;

        protected override Size MeasureOverride(Size constraint)
        {
            _icon.Measure(constraint);
            return AdornedElement.RenderSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var height = AdornedElement.RenderSize.Height;
            _icon.Arrange(new Rect(6, (height - _icon.DesiredSize.Height) / 2, _icon.DesiredSize.Width, _icon.DesiredSize.Height));
            return finalSize;
        }
    }
}

/// <summary>A WPF PasswordBox (which is sealed) in a frame that adds the placeholder.</summary>
public class PasswordBox : UserControl
{
    /// <summary>
    /// WPF-UI's PasswordBox derives from its TextBox; this stub instead wraps a WPF PasswordBox, so
    /// only Password, PasswordChanged, Padding and the placeholder reach the inner box.
    /// </summary>
    private readonly System.Windows.Controls.PasswordBox _box = new();
    private readonly Placeholder _placeholder;
    private string _placeholderText = string.Empty;

    public PasswordBox()
    {
        _box.SetBinding(PaddingProperty, new System.Windows.Data.Binding(nameof(Padding)) { Source = this });
        Template = new ControlTemplate(typeof(PasswordBox)) { VisualTree = new FrameworkElementFactory(typeof(ContentPresenter)) };
        Content = _box;
        _placeholder = new Placeholder(_box, () => _box.SecurePassword.Length == 0, () => PlaceholderText);
        _box.PasswordChanged += (_, e) =>
        {
            _placeholder.Redraw();
            PasswordChanged?.Invoke(this, e);
        };
    }

    public event RoutedEventHandler PasswordChanged;

    public string Password
    {
        get => _box.Password;
        set => _box.Password = value;
    }

    public string PlaceholderText
    {
        get => _placeholderText;
        set
        {
            _placeholderText = value ?? string.Empty;
            _placeholder.Redraw();
        }
    }
}

/// <summary>Draws a grey hint over an empty text control.</summary>
internal sealed class Placeholder
{
    private readonly Control _host;
    private readonly Func<bool> _isEmpty;
    private readonly Func<string> _text;
    private Drawer _drawer;

    public Placeholder(Control host, Func<bool> isEmpty, Func<string> text)
    {
        _host = host;
        _isEmpty = isEmpty;
        _text = text;
        host.Loaded += (_, _) =>
        {
            var layer = AdornerLayer.GetAdornerLayer(host);
            if (layer != null && _drawer == null)
            {
                _drawer = new Drawer(this);
                layer.Add(_drawer);
            }
        };
    }

    public void Redraw() => _drawer?.InvalidateVisual();

    private sealed class Drawer : Adorner
    {
        private readonly Placeholder _owner;

        public Drawer(Placeholder owner) : base(owner._host)
        {
            _owner = owner;
            IsHitTestVisible = false;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var box = _owner._host;
            var hint = _owner._text();
            if (!_owner._isEmpty() || string.IsNullOrEmpty(hint))
            {
                return;
            }

            var text = new FormattedText(hint, CultureInfo.CurrentCulture, box.FlowDirection,
                new Typeface(box.FontFamily, box.FontStyle, box.FontWeight, box.FontStretch), box.FontSize, Brushes.Gray,
                VisualTreeHelper.GetDpi(box).PixelsPerDip);
            drawingContext.DrawText(text, new Point(box.Padding.Left + box.BorderThickness.Left + 4, (box.ActualHeight - text.Height) / 2));
        }
    }
}
