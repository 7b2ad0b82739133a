/*
 * Gives an SfTimePicker the app's standard setup. It allows typed editing in HH:mm:ss with no
 * drop-down, commits the value when focus leaves, and takes its border and background from the
 * theme current at the time of the call.
 */
using PeltaZa.Handlers.Themes;
using System.Windows;
using Syncfusion.Windows.Controls.Input;

namespace PeltaZa.Controls {
    internal static class TimePickerWrapper {

        public static void ApplyDefaults(SfTimePicker picker) {

            picker.AllowInlineEditing = true;
            picker.ShowDropDownButton = false;
            picker.SetValueOnLostFocus = true;
            picker.FormatString = "HH:mm:ss";
            picker.AutoForwarding = true;

            SfThemesController.AddThemedElement(picker);

            picker.BorderThickness = new Thickness(1);
            picker.BorderBrush = ThemeModeController.GetCurrentThemeStrokeBrush();
            picker.Background = ThemeModeController.GetCurrentThemeCardBackgroundBrush();
        }
    }
    }
