/*
 * One labelled row for ListedPage: a label, a control, a row height of 50 pixels unless changed
 * before Init, and an Activated event raised after Init has placed the row.
 */
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Pages.ListedPages
{
    internal class ListedRowElement
    {
        public UIElement UIElement;
        /// <summary>
        /// Null when the control is a UIElement that is not a FrameworkElement.
        /// </summary>
        public FrameworkElement? DataControl => UIElement as FrameworkElement;
        public string LabelText;
        public RowDefinition AnccessterRowDefinition;
        public GridLength DataGridLength = new GridLength(50, GridUnitType.Pixel);

        public ListedRowElement(string labelText, UIElement uIElement)
        {
            LabelText = labelText;
            UIElement = uIElement;
        }

        public event EventHandler Activated;
        public void RaiseActivated()
        {
            Activated?.Invoke(this, EventArgs.Empty);
        }
    }
}
