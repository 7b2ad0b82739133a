// Stand-in for Syncfusion.Shared.WPF (Syncfusion.Windows.Shared.DateTimeEdit): a text box that edits a date in its
// pattern; the typed text is read when the box loses focus or on Enter.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared;

public class DateTimeEdit : TextBox
{
    public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register(
        nameof(DateTime), typeof(DateTime?), typeof(DateTimeEdit),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, _) => ((DateTimeEdit)d).ShowValue()));

    private DateTimePattern _pattern = DateTimePattern.ShortDateTime;
    private string _customPattern;
    private Brush _unfocusedBorderBrush;

    public DateTimeEdit()
    {
        VerticalContentAlignment = VerticalAlignment.Center;
        LostKeyboardFocus += (_, _) =>
        {
            ReadText();
            if (FocusedBorderBrush != null)
            {
                BorderBrush = _unfocusedBorderBrush;
            }
        };
        GotKeyboardFocus += (_, _) =>
        {
            if (FocusedBorderBrush != null)
            {
                _unfocusedBorderBrush = BorderBrush;
                BorderBrush = FocusedBorderBrush;
            }
        };
        KeyDown += (_, e) =>
        {
            if (e.Key == Key.Enter)
            {
                ReadText();
            }
        };
    }

    public DateTime? DateTime
    {
        get => (DateTime?)GetValue(DateTimeProperty);
        set => SetValue(DateTimeProperty, value);
    }

    public DateTimePattern Pattern
    {
        get => _pattern;
        set
        {
            _pattern = value;
            ShowValue();
        }
    }

    public string CustomPattern
    {
        get => _customPattern;
        set
        {
            _customPattern = value;
            ShowValue();
        }
    }

    public Brush FocusedBorderBrush { get; set; }

    private string Format => DateTimePatterns.Format(Pattern, CustomPattern);

    private void ShowValue() => Text = DateTimeText.Show(DateTime, Format);

    private void ReadText()
    {
        var read = DateTimeText.Read(Text, Format);
        if (read != null)
        {
            DateTime = read;
        }

        ShowValue();
    }
}
