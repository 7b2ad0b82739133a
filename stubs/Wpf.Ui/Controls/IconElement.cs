// Stand-in for WPF-UI (Wpf.Ui.Controls): IconElement, SymbolIcon, ImageIcon.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;

namespace Wpf.Ui.Controls;

/// <summary>An icon shown inside buttons, menu items and cards: it draws the element its subclass makes.</summary>
public abstract class IconElement : FrameworkElement
{
    public static readonly DependencyProperty ForegroundProperty = TextElement.ForegroundProperty.AddOwner(
        typeof(IconElement), new FrameworkPropertyMetadata(SystemColors.ControlTextBrush, FrameworkPropertyMetadataOptions.Inherits));

    private Grid _layoutRoot;

    public Brush Foreground
    {
        get => (Brush)GetValue(ForegroundProperty);
        set => SetValue(ForegroundProperty, value);
    }

    protected override int VisualChildrenCount => 1;

    private Grid LayoutRoot
    {
        get
        {
            if (_layoutRoot == null)
            {
                _layoutRoot = new Grid { Background = Brushes.Transparent, SnapsToDevicePixels = true };
                _layoutRoot.Children.Add(InitializeChildren());
                AddVisualChild(_layoutRoot);
            }

            return _layoutRoot;
        }
    }

    /// <summary>Makes the element that shows the icon.</summary>
    protected abstract UIElement InitializeChildren();

    protected override Visual GetVisualChild(int index) => LayoutRoot;

    protected override Size MeasureOverride(Size availableSize)
    {
        LayoutRoot.Measure(availableSize);
        return LayoutRoot.DesiredSize;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        LayoutRoot.Arrange(new Rect(finalSize));
        return finalSize;
    }
}

/// <summary>A glyph of the Fluent System Icons font.</summary>
public class SymbolIcon : IconElement
{
    public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register(
        nameof(Symbol), typeof(SymbolRegular), typeof(SymbolIcon), new PropertyMetadata(SymbolRegular.Empty));

    public static readonly DependencyProperty FilledProperty = DependencyProperty.Register(
        nameof(Filled), typeof(bool), typeof(SymbolIcon), new PropertyMetadata(false));

    public static readonly DependencyProperty FontSizeProperty = TextElement.FontSizeProperty.AddOwner(typeof(SymbolIcon));

    public SymbolIcon()
    {
    }

    public SymbolIcon(SymbolRegular symbol, double fontSize = 14, bool filled = false)
    {
        Symbol = symbol;
        FontSize = fontSize;
        Filled = filled;
    }

    public SymbolRegular Symbol
    {
        get => (SymbolRegular)GetValue(SymbolProperty);
        set => SetValue(SymbolProperty, value);
    }

    public bool Filled
    {
        get => (bool)GetValue(FilledProperty);
        set => SetValue(FilledProperty, value);
    }

    public double FontSize
    {
        get => (double)GetValue(FontSizeProperty);
        set => SetValue(FontSizeProperty, value);
    }

    protected override UIElement InitializeChildren()
    {
        var glyph = new System.Windows.Controls.TextBlock { TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        glyph.SetBinding(System.Windows.Controls.TextBlock.TextProperty, new Binding(nameof(Symbol))
        {
            Source = this,
            Converter = new GlyphConverter(),
        });
        glyph.SetBinding(System.Windows.Controls.TextBlock.FontFamilyProperty, new Binding(nameof(Filled))
        {
            Source = this,
            Converter = new GlyphConverter(),
        });
        glyph.SetBinding(System.Windows.Controls.TextBlock.FontSizeProperty, new Binding(nameof(FontSize)) { Source = this });
        glyph.SetBinding(System.Windows.Controls.TextBlock.ForegroundProperty, new Binding(nameof(Foreground)) { Source = this });
        return glyph;
    }

    /// <summary>Turns the symbol into its character and the Filled flag into the font.</summary>
    private sealed class GlyphConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => value switch
        {
            SymbolRegular symbol => symbol == SymbolRegular.Empty ? string.Empty : char.ConvertFromUtf32((int)symbol),
            bool filled => new FontFamily(filled ? "FluentSystemIcons-Filled" : "FluentSystemIcons-Regular"),
            _ => value,
        };

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) => throw new NotSupportedException();
    }
}

/// <summary>An icon drawn from an image.</summary>
public class ImageIcon : IconElement
{
    public static readonly DependencyProperty SourceProperty = DependencyProperty.Register(
        nameof(Source), typeof(ImageSource), typeof(ImageIcon), new PropertyMetadata(null));

    public ImageSource Source
    {
        get => (ImageSource)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    protected override UIElement InitializeChildren()
    {
        var image = new Image { Stretch = Stretch.Uniform };
        image.SetBinding(Image.SourceProperty, new Binding(nameof(Source)) { Source = this });
        return image;
    }
}
