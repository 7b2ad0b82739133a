// Stand-in for Syncfusion.SfInput.WPF (Syncfusion.Windows.Controls.Input.SfTimePicker): a text box that edits the
// time of its Value in FormatString. This stand-in has no drop-down; the typed time is read on Enter and, with
// SetValueOnLostFocus, when the box loses focus.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Syncfusion.Windows.Shared;

namespace Syncfusion.Windows.Controls.Input;

public class SfTimePicker : TextBox
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(DateTime?), typeof(SfTimePicker),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, _) => ((SfTimePicker)d).ShowValue()));

    private string _formatString = "h:mm tt";

    public SfTimePicker()
    {
        VerticalContentAlignment = VerticalAlignment.Center;
        LostKeyboardFocus += (_, _) =>
        {
            if (SetValueOnLostFocus)
            {
                ReadText();
            }
            else
            {
                ShowValue();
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

    public DateTime? Value
    {
        get => (DateTime?)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public string FormatString
    {
        get => _formatString;
        set
        {
            _formatString = value;
            ShowValue();
        }
    }

    public bool AllowInlineEditing
    {
        get => !IsReadOnly;
        set => IsReadOnly = !value;
    }

    public bool SetValueOnLostFocus { get; set; }

    /// <summary>Shown for the callers; this stand-in has no drop-down button.</summary>
    public bool ShowDropDownButton { get; set; }

    /// <summary>Shown for the callers; typing moves on by itself in this stand-in's free text.</summary>
    public bool AutoForwarding { get; set; }

    private void ShowValue() => Text = DateTimeText.Show(Value, FormatString);

    /// <summary>Puts the typed time on the date of the current value.</summary>
    private void ReadText()
    {
        var read = DateTimeText.Read(Text, FormatString);
        if (read != null)
        {
            Value = (Value?.Date ?? read.Value.Date) + read.Value.TimeOfDay;
        }

        ShowValue();
    }
}
