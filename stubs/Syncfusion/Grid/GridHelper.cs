// Stand-in for Syncfusion.SfGrid.WPF (Syncfusion.UI.Xaml.Grid.Helpers.GridHelper): the rows the grid has drawn.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.UI.Xaml.Grid.Helpers;

public class DataRowBase(UIElement element, object rowData)
{
    public UIElement Element { get; } = element;

    public object RowData { get; } = rowData;
}

public class RowGenerator(IList<DataRowBase> items)
{
    public IList<DataRowBase> Items { get; } = items;
}

public static class GridHelper
{
    /// <summary>The rows of the grid that are on screen, with the item each shows.</summary>
    public static RowGenerator GetRowGenerator(SfDataGrid grid)
    {
        var rows = new List<DataRowBase>();
        for (var i = 0; i < grid.Items.Count; i++)
        {
            if (grid.ItemContainerGenerator.ContainerFromIndex(i) is DataGridRow row)
            {
                rows.Add(new DataRowBase(row, row.Item));
            }
        }

        return new RowGenerator(rows);
    }
}
