/*
 * Base page that lays out labelled rows in a scrollable three-column grid: labels in column 0, a
 * fixed 40-pixel gap in column 1, and controls in column 2. Subclasses fill _listedRowElements and
 * then call Init, which adds one grid row per element in list order. Elements added after Init are
 * not laid out, but subclasses can still append their own rows to _grid. It also wraps an
 * ObjectsChangeTracker that subclasses start on an object with a handler and stop later.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.Repository;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Wpf.Ui.Controls;
using TextBlock = Wpf.Ui.Controls.TextBlock;
using Grid = System.Windows.Controls.Grid;

namespace PeltaZa.Pages.ListedPages
{
    internal class ListedPage<T> : Page where T : class
    {
        /// <summary>
        /// Protected so subclasses can add rows after Init, such as a trailing button row.
        /// </summary>
        protected Grid _grid;
        protected List<ListedRowElement> _listedRowElements = new List<ListedRowElement>();
        protected ObjectsChangeTracker<T> _objectsChangeTracker = new ObjectsChangeTracker<T>();

        public ListedPage()
        {
            _grid = new Grid() { Margin = new Thickness(15, 15, 0, 0) };
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(40, GridUnitType.Pixel) });
            _grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            ScrollViewer baseScrollViewer = new ScrollViewer();
            baseScrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            baseScrollViewer.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            baseScrollViewer.Content = _grid;
            Content = baseScrollViewer;
        }

        /// <summary>
        /// Removing the handler before adding it keeps repeated calls from subscribing the same
        /// handler twice.
        /// </summary>
        protected void InitChangeTracker(T trackedObject, PropertyChangedEventHandler propertyChangedEventHandler)
        {
            _objectsChangeTracker.PropertyChanged -= propertyChangedEventHandler;
            _objectsChangeTracker.StartTrack(trackedObject);
            _objectsChangeTracker.PropertyChanged += propertyChangedEventHandler;
        }

        protected void StopChangeTracker()
        {
            _objectsChangeTracker.StopTrack();
        }

        /// <summary>
        /// Call once, after every row element has been added to _listedRowElements.
        /// </summary>
        protected void Init()
        {
            foreach (ListedRowElement listedRowElement in _listedRowElements)
            {
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = listedRowElement.DataGridLength;
                _grid.RowDefinitions.Add(rowDefinition);

                TextBlock labelTextBlock = new TextBlock()
                {
                    Text = listedRowElement.LabelText,
                    Margin = new Thickness(0, 5, 0, 0)
                };
                _grid.Children.Add(labelTextBlock);
                // Count - 1 is the index of the row just added; for example, the third element
                // goes to row 2. Rows a subclass adds to _grid before Init shift these indexes.
                Grid.SetRow(labelTextBlock, _grid.RowDefinitions.Count - 1);
                Grid.SetColumn(labelTextBlock, 0);

                _grid.Children.Add(listedRowElement.UIElement);
                Grid.SetRow(listedRowElement.UIElement, _grid.RowDefinitions.Count - 1);
                Grid.SetColumn(listedRowElement.UIElement, 2);

                // The row definition is stored before Activated is raised, so handlers can already
                // reach it.
                listedRowElement.AnccessterRowDefinition = rowDefinition;
                listedRowElement.RaiseActivated();
            }
        }
    }
}
