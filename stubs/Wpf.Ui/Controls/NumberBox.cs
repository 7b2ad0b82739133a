// Stand-in for WPF-UI (Wpf.Ui.Controls.NumberBox): a text box that holds a number, kept within Minimum..Maximum.
using System.Globalization;
using System.Windows;
using System.Windows.Input;

namespace Wpf.Ui.Controls;

public interface INumberFormatter
{
    string FormatDouble(double? value);

    string FormatInt(int? value);

    string FormatUInt(uint? value);
}

public enum NumberBoxSpinButtonPlacementMode
{
    Hidden,
    Compact,
    Inline,
}

public class NumberBoxValueChangedEventArgs(double? oldValue, double? newValue, object source) : RoutedEventArgs(NumberBox.ValueChangedEvent, source)
{
    public double? OldValue { get; } = oldValue;

    public double? NewValue { get; } = newValue;
}

public class NumberBox : TextBox
{
    public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
        nameof(Value), typeof(double?), typeof(NumberBox),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

    public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
        nameof(Minimum), typeof(double), typeof(NumberBox), new PropertyMetadata(double.MinValue));

    public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
        nameof(Maximum), typeof(double), typeof(NumberBox), new PropertyMetadata(double.MaxValue));

    public static readonly DependencyProperty MaxDecimalPlacesProperty = DependencyProperty.Register(
        nameof(MaxDecimalPlaces), typeof(int), typeof(NumberBox), new PropertyMetadata(6));

    public static readonly DependencyProperty SpinButtonPlacementModeProperty = DependencyProperty.Register(
        nameof(SpinButtonPlacementMode), typeof(NumberBoxSpinButtonPlacementMode), typeof(NumberBox), new PropertyMetadata(NumberBoxSpinButtonPlacementMode.Inline));

    public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
        nameof(ValueChanged), RoutingStrategy.Bubble, typeof(TypedEventHandler<NumberBox, NumberBoxValueChangedEventArgs>), typeof(NumberBox));

    public NumberBox()
    {
        LostKeyboardFocus += (_, _) => CommitText();
        PreviewKeyDown += (_, e) =>
        {
            switch (e.Key)
            {
                case Key.Enter:
                    CommitText();
                    break;
                // No spin buttons are drawn in this stub. The placement mode only decides whether
                // the Up and Down keys step Value by a fixed 1. WPF-UI shows spin buttons for any
                // mode other than Hidden.
                case Key.Up when SpinButtonPlacementMode != NumberBoxSpinButtonPlacementMode.Hidden:
                    Value = (Value ?? 0) + 1;
                    e.Handled = true;
                    break;
                case Key.Down when SpinButtonPlacementMode != NumberBoxSpinButtonPlacementMode.Hidden:
                    Value = (Value ?? 0) - 1;
                    e.Handled = true;
                    break;
            }
        };
    }

    public event TypedEventHandler<NumberBox, NumberBoxValueChangedEventArgs> ValueChanged
    {
        add => AddHandler(ValueChangedEvent, value);
        remove => RemoveHandler(ValueChangedEvent, value);
    }

    public double? Value
    {
        get => (double?)GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    public double Minimum
    {
        get => (double)GetValue(MinimumProperty);
        set => SetValue(MinimumProperty, value);
    }

    public double Maximum
    {
        get => (double)GetValue(MaximumProperty);
        set => SetValue(MaximumProperty, value);
    }

    public int MaxDecimalPlaces
    {
        get => (int)GetValue(MaxDecimalPlacesProperty);
        set => SetValue(MaxDecimalPlacesProperty, value);
    }

    public NumberBoxSpinButtonPlacementMode SpinButtonPlacementMode
    {
        get => (NumberBoxSpinButtonPlacementMode)GetValue(SpinButtonPlacementModeProperty);
        set => SetValue(SpinButtonPlacementModeProperty, value);
    }

    /// <summary>Reads the typed text into Value (empty text clears it); text that is no number is put back.</summary>
    private void CommitText()
    {
        if (string.IsNullOrWhiteSpace(Text))
        {
            Value = null;
            return;
        }

        var text = Text.Trim().Replace(',', '.');
        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
        {
            Value = number;
        }

        ShowValue();
    }

    /// <summary>
    /// This stub always formats by rounding to MaxDecimalPlaces in the current culture. WPF-UI's
    /// NumberBox has a NumberFormatter property that takes an INumberFormatter; no such property
    /// exists here.
    /// </summary>
    private void ShowValue()
    {
        var value = Value;
        var text = value is null ? string.Empty
            : Math.Round(value.Value, MaxDecimalPlaces).ToString(CultureInfo.CurrentCulture);
        if (Text != text)
        {
            SetCurrentValue(TextProperty, text);
        }
    }

    private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var box = (NumberBox)d;
        var value = (double?)e.NewValue;
        if (value is double v && (v < box.Minimum || v > box.Maximum))
        {
            box.SetCurrentValue(ValueProperty, Math.Clamp(v, box.Minimum, box.Maximum));
            return;
        }

        if (!box.IsKeyboardFocusWithin)
        {
            box.ShowValue();
        }

        box.RaiseEvent(new NumberBoxValueChangedEventArgs((double?)e.OldValue, value, box));
    }
}
