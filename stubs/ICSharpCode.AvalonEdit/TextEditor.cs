// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit.TextEditor): a monospaced text box with a line-number margin.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ICSharpCode.AvalonEdit.Highlighting;

namespace ICSharpCode.AvalonEdit;

public class TextEditor : UserControl
{
    public static readonly DependencyProperty ShowLineNumbersProperty = DependencyProperty.Register(
        nameof(ShowLineNumbers), typeof(bool), typeof(TextEditor),
        new PropertyMetadata(false, (d, e) => ((TextEditor)d)._lineNumbers.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

    private readonly TextBox _text = new()
    {
        AcceptsReturn = true,
        AcceptsTab = true,
        TextWrapping = TextWrapping.NoWrap,
        BorderThickness = new Thickness(0),
        Background = Brushes.Transparent,
        HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
        VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
    };

    private readonly TextBlock _lineNumbers = new() { Opacity = 0.6, Margin = new Thickness(4, 0, 8, 0), TextAlignment = TextAlignment.Right, Visibility = Visibility.Collapsed };

    public TextEditor()
    {
        FontFamily = new FontFamily("Consolas, Courier New, monospace");
        _text.SetBinding(TextBox.ForegroundProperty, new System.Windows.Data.Binding(nameof(Foreground)) { Source = this });
        _lineNumbers.SetBinding(TextBlock.PaddingProperty, new System.Windows.Data.Binding(nameof(TextBox.Padding)) { Source = _text });
        _text.TextChanged += (_, _) => _lineNumbers.Text = string.Join("\n", Enumerable.Range(1, Math.Max(1, _text.LineCount)));
        var layout = new DockPanel();
        DockPanel.SetDock(_lineNumbers, Dock.Left);
        layout.Children.Add(_lineNumbers);
        layout.Children.Add(_text);
        Content = new ScrollViewer
        {
            Content = layout,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
        };
    }

    public bool ShowLineNumbers
    {
        get => (bool)GetValue(ShowLineNumbersProperty);
        set => SetValue(ShowLineNumbersProperty, value);
    }

    /// <summary>The language definition of the text; this stand-in keeps it but draws the text in one colour.</summary>
    public IHighlightingDefinition SyntaxHighlighting { get; set; }

    /// <summary>
    /// This is a plain property here, so it cannot be a binding target; AvalonEdit exposes
    /// IsReadOnly as a dependency property.
    /// </summary>
    public bool IsReadOnly
    {
        get => _text.IsReadOnly;
        set => _text.IsReadOnly = value;
    }

    public string Text
    {
        get => _text.Text;
        set => _text.Text = value;
    }
}
