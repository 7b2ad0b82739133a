/*
 * Wraps a Separator 1 pixel wide, with 3.5 pixels of margin above and below, in a user control for
 * the menu bar.
 */
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Controls.Menu
{
    internal class MenuStackSeparator : UserControl
    {
        public MenuStackSeparator()
        {
            Content = new Separator
            {
                Margin = new System.Windows.Thickness(0, 3.5, 0, 3.5),
                Width = 1,
            };
        }
    }
}
