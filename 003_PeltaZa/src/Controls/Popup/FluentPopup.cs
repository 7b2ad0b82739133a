/*
 * Wraps a WPF Popup anchored to the right of an owner element, holding a rounded border around a
 * single text block. Every brush is read from ThemeModeController once at construction, so the
 * colours do not follow later theme switches. The popup is exposed through a public field so
 * callers can open or close it through its IsOpen property.
 */
using PeltaZa.Handlers.Themes;
using System.Windows.Controls.Primitives;
using System.Windows;
using UserControl = System.Windows.Controls.UserControl;

namespace PeltaZa.Controls.Popup;

class FluentPopup : UserControl
{
  /// <summary>
  /// Public so the owner can toggle IsOpen; this control only configures the popup and never opens
  /// it.
  /// </summary>
  public System.Windows.Controls.Primitives.Popup popup;

  public FluentPopup(UIElement owner)
  {
    popup = new System.Windows.Controls.Primitives.Popup
    {
      PlacementTarget = owner,
      Placement = PlacementMode.Right,
      StaysOpen = false,  // закрывается при клике вне попапа
      Child = new System.Windows.Controls.Border
      {
        Height = 150,
        Background = ThemeModeController.GetCurrentThemeBackgroundBrush(),
        BorderBrush = ThemeModeController.GetCurrentThemeBackgroundBrush(),
        BorderThickness = new System.Windows.Thickness(5),
        CornerRadius = new System.Windows.CornerRadius(5),
        Padding = new System.Windows.Thickness(10),
        Child = new System.Windows.Controls.TextBlock
        {
          Text = "Привет из Popup2222!",
          Background = ThemeModeController.GetCurrentThemeBackgroundBrush(),
        }
      }
    };

    Background = ThemeModeController.GetCurrentThemeBackgroundBrush();
    Foreground = ThemeModeController.GetCurrentThemeBackgroundBrush();
    Content = popup;
  }
}
