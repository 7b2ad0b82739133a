/*
 * Builds a 50-pixel-high horizontal bar with two panels: the left one fills the free width and the
 * right one sizes to its content, so right-aligned items sit flush against the right edge.
 * AddElement sorts each element into one of the two panels by its HorizontalAlignment and wraps it
 * in a Border that adds 3 pixels of spacing. ClearElements empties both panels.
 */
using System.Windows;
using System.Windows.Controls;

namespace PeltaZa.Controls.Menu
{
    internal class MenuStack : UserControl
    {
        private Grid _mainGrid;
        private StackPanel _leftPanel;
        private StackPanel _rightPanel;
        public MenuStack()
        {
            this._mainGrid = new Grid()
            {
                Height = 50
            };
            _mainGrid.ColumnDefinitions.Add(
                new ColumnDefinition
                { Width = new GridLength(1, GridUnitType.Star) });
            _mainGrid.ColumnDefinitions.Add(
                new ColumnDefinition
                { Width = GridLength.Auto });

            this._leftPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                VerticalAlignment = VerticalAlignment.Center
            };
            this._rightPanel = new StackPanel()
            {
                Orientation = Orientation.Horizontal,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            Grid.SetColumn(_leftPanel, 0);
            Grid.SetColumn(_rightPanel, 1);

            _mainGrid.Children.Add(_leftPanel);
            _mainGrid.Children.Add(_rightPanel);

            // Seven pixels of padding at each end keep the outermost items off the bar's edges.
            this.Padding = new Thickness(7,0,7,0);
            Content = _mainGrid;
        }

        public void AddElement(UIElement element)
        {
            // Only a FrameworkElement whose HorizontalAlignment is Right goes to the right panel;
            // any other alignment, or a plain UIElement, goes to the left panel.
            if(element is FrameworkElement frameworkElement &&
                frameworkElement.HorizontalAlignment == HorizontalAlignment.Right)
            {
                // Right-side items get their 3-pixel gap on the right, left-side items on the
                // left.
                var border = new Border
                {
                    Padding = new Thickness(0,0,3,0),
                };
                border.Child = element;
                _rightPanel.Children.Add(border);
            }
            else
            {
                var border = new Border
                {
                    Padding = new Thickness(3, 0, 0, 0),
                };
                border.Child = element;
                _leftPanel.Children.Add(border);
            }
            
        }
        public void ClearElements()
        {
            _leftPanel.Children.Clear();
            _rightPanel.Children.Clear();
        }
    }
}
