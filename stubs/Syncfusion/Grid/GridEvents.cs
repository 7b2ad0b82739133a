// Stand-in for Syncfusion.SfGrid.WPF (Syncfusion.UI.Xaml.Grid): the arguments of the grid's events.
namespace Syncfusion.UI.Xaml.Grid;

/// <summary>A cell position: RowIndex counts the header row as 0, ColumnIndex is the index in Columns.</summary>
public readonly record struct RowColumnIndex(int RowIndex, int ColumnIndex);

public class GridSelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems) : EventArgs
{
    public IList<object> AddedItems { get; } = addedItems;

    public IList<object> RemovedItems { get; } = removedItems;
}

public class AutoGeneratingColumnArgs(GridColumn column) : EventArgs
{
    public GridColumn Column { get; set; } = column;

    public bool Cancel { get; set; }
}

public class GridItemsSourceChangedEventArgs(object oldItemsSource, object newItemsSource) : EventArgs
{
    public object OldItemsSource { get; } = oldItemsSource;

    public object NewItemsSource { get; } = newItemsSource;
}

public class CurrentCellActivatedEventArgs(int columnIndex) : EventArgs
{
    public int ColumnIndex { get; } = columnIndex;
}

public class CurrentCellBeginEditEventArgs(GridColumn column) : EventArgs
{
    public GridColumn Column { get; } = column;

    public bool Cancel { get; set; }
}

public class CurrentCellEndEditEventArgs(RowColumnIndex rowColumnIndex) : EventArgs
{
    public RowColumnIndex RowColumnIndex { get; } = rowColumnIndex;
}
