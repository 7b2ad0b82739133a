// Stand-in for Syncfusion.SfGrid.WPF (Syncfusion.UI.Xaml.Grid.SfDataGrid): a WPF DataGrid whose columns come from
// its Columns (each shows the value its MappingName names), generated from the item type when AutoGenerateColumns.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Syncfusion.Data;

namespace Syncfusion.UI.Xaml.Grid;

public enum GridLengthUnitType
{
    None,
    Auto,
    AutoLastColumnFill,
    Star,
}

public enum GridSelectionMode
{
    Single,
    SingleDeselect,
    Extended,
}

/// <summary>A cell of the grid (the target type of CellStyle).</summary>
public class GridCell : DataGridCell
{
}

/// <summary>A column header of the grid (the target type of HeaderStyle).</summary>
public class GridHeaderCellControl : System.Windows.Controls.Primitives.DataGridColumnHeader
{
}

/// <summary>The base of the grid.</summary>
public class SfGridBase : DataGrid
{
}

public class SfDataGrid : SfGridBase
{
    private Columns _columns;
    private GridLengthUnitType _columnSizer = GridLengthUnitType.None;
    private GridSelectionMode _selectionMode = GridSelectionMode.Single;
    private bool _autoGenerateColumns = true;
    private Style _cellStyle;
    private Style _headerStyle;
    private Brush _rowSelectionBrush;
    private Brush _currentCellBorderBrush;
    private bool _allowEditing;

    public SfDataGrid()
    {
        base.AutoGenerateColumns = false;
        CanUserAddRows = false;
        CanUserDeleteRows = false;
        SelectionUnit = DataGridSelectionUnit.FullRow;
        base.SelectionMode = DataGridSelectionMode.Single;
        HeadersVisibility = DataGridHeadersVisibility.Column;
        Columns = new Columns();
        CurrentCellChanged += (_, _) => CurrentCellActivated?.Invoke(this, new CurrentCellActivatedEventArgs(ColumnIndex(CurrentColumn)));
        BeginningEdit += (_, e) =>
        {
            var args = new CurrentCellBeginEditEventArgs(Find(e.Column));
            CurrentCellBeginEdit?.Invoke(this, args);
            e.Cancel = args.Cancel;
        };

        // The end of an edit is told once the edited value is in the item.
        CellEditEnding += (_, e) =>
        {
            var index = new RowColumnIndex(e.Row.GetIndex() + 1, ColumnIndex(e.Column));
            Dispatcher.BeginInvoke(() => CurrentCellEndEdit?.Invoke(this, new CurrentCellEndEditEventArgs(index)));
        };
    }

    public new event EventHandler<GridSelectionChangedEventArgs> SelectionChanged;

    public new event EventHandler<AutoGeneratingColumnArgs> AutoGeneratingColumn;

    public event EventHandler<GridItemsSourceChangedEventArgs> ItemsSourceChanged;

    public event EventHandler<CurrentCellActivatedEventArgs> CurrentCellActivated;

    public event EventHandler<CurrentCellBeginEditEventArgs> CurrentCellBeginEdit;

    public event EventHandler<CurrentCellEndEditEventArgs> CurrentCellEndEdit;

    /// <summary>The grid's columns; setting them shows them.</summary>
    public new Columns Columns
    {
        get => _columns;
        set
        {
            if (_columns != null)
            {
                _columns.CollectionChanged -= OnColumnsChanged;
            }

            _columns = value ?? new Columns();
            _columns.CollectionChanged += OnColumnsChanged;
            ShowColumns();
        }
    }

    /// <summary>Whether columns are made from the item type's properties when ItemsSource is set.</summary>
    public new bool AutoGenerateColumns
    {
        get => _autoGenerateColumns;
        set => _autoGenerateColumns = value;
    }

    /// <summary>The item type to generate columns from; else the type of the first item.</summary>
    public Type SourceType { get; set; }

    public GridLengthUnitType ColumnSizer
    {
        get => _columnSizer;
        set
        {
            _columnSizer = value;
            ShowColumns();
        }
    }

    public new GridSelectionMode SelectionMode
    {
        get => _selectionMode;
        set
        {
            _selectionMode = value;
            base.SelectionMode = value == GridSelectionMode.Extended ? DataGridSelectionMode.Extended : DataGridSelectionMode.Single;
        }
    }

    public new ObservableCollection<object> SelectedItems { get; } = new();

    public double HeaderRowHeight
    {
        get => ColumnHeaderHeight;
        set => ColumnHeaderHeight = value;
    }

    public bool AllowResizingColumns
    {
        get => CanUserResizeColumns;
        set => CanUserResizeColumns = value;
    }

    public bool AllowSorting
    {
        get => CanUserSortColumns;
        set => CanUserSortColumns = value;
    }

    /// <summary>Whether the cells of the columns that do not set their own AllowEditing may be edited.</summary>
    public bool AllowEditing
    {
        get => _allowEditing;
        set
        {
            _allowEditing = value;
            foreach (var column in _columns)
            {
                column.GridAllowsEditing = value;
            }
        }
    }

    /// <summary>The records the grid shows, in their shown order.</summary>
    public ICollectionViewAdv View => new GridRecordsView(Items);

    /// <summary>The style of the cells, with a TargetType of GridCell.</summary>
    public new Style CellStyle
    {
        get => _cellStyle;
        set
        {
            _cellStyle = value;
            base.CellStyle = Retarget(value, typeof(DataGridCell), CurrentCellBorderBrush);
        }
    }

    /// <summary>The style of the column headers, with a TargetType of GridHeaderCellControl.</summary>
    public Style HeaderStyle
    {
        get => _headerStyle;
        set
        {
            _headerStyle = value;
            ColumnHeaderStyle = Retarget(value, typeof(System.Windows.Controls.Primitives.DataGridColumnHeader), null);
        }
    }

    public Brush RowSelectionBrush
    {
        get => _rowSelectionBrush;
        set
        {
            _rowSelectionBrush = value;
            Resources[SystemColors.HighlightBrushKey] = value;
            Resources[SystemColors.InactiveSelectionHighlightBrushKey] = value;
        }
    }

    /// <summary>The border of the cell that has the keyboard focus.</summary>
    public Brush CurrentCellBorderBrush
    {
        get => _currentCellBorderBrush;
        set
        {
            _currentCellBorderBrush = value;
            CellStyle = _cellStyle;
        }
    }

    protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
    {
        base.OnItemsSourceChanged(oldValue, newValue);
        if (AutoGenerateColumns && newValue != null)
        {
            GenerateColumns(newValue);
        }

        ItemsSourceChanged?.Invoke(this, new GridItemsSourceChangedEventArgs(oldValue, newValue));
    }

    protected override void OnSelectionChanged(SelectionChangedEventArgs e)
    {
        base.OnSelectionChanged(e);
        SelectedItems.Clear();
        foreach (var item in base.SelectedItems)
        {
            SelectedItems.Add(item);
        }

        SelectionChanged?.Invoke(this, new GridSelectionChangedEventArgs(e.AddedItems.Cast<object>().ToList(), e.RemovedItems.Cast<object>().ToList()));
    }

    protected override void OnPreviewMouseLeftButtonDown(System.Windows.Input.MouseButtonEventArgs e)
    {
        // SingleDeselect: a click on the selected row takes the selection away.
        if (_selectionMode == GridSelectionMode.SingleDeselect
            && ItemsControl.ContainerFromElement(this, (DependencyObject)e.OriginalSource) is DataGridRow row && row.IsSelected)
        {
            SelectedItem = null;
            e.Handled = true;
            return;
        }

        base.OnPreviewMouseLeftButtonDown(e);
    }

    /// <summary>Makes a column for each public property of the item type, asking AutoGeneratingColumn first.</summary>
    private void GenerateColumns(IEnumerable items)
    {
        var type = SourceType ?? items.Cast<object>().FirstOrDefault()?.GetType();
        if (type == null)
        {
            return;
        }

        var generated = new Columns();
        foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0))
        {
            var propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            GridColumn column = propertyType == typeof(bool) ? new GridCheckBoxColumn()
                : propertyType == typeof(DateTime) ? new GridDateTimeColumn()
                : propertyType.IsPrimitive || propertyType == typeof(decimal) ? new GridNumericColumn()
                : new GridTextColumn();
            column.MappingName = property.Name;
            var args = new AutoGeneratingColumnArgs(column);
            AutoGeneratingColumn?.Invoke(this, args);
            if (!args.Cancel && args.Column != null)
            {
                generated.Add(args.Column);
            }
        }

        Columns = generated;
    }

    private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e) => ShowColumns();

    /// <summary>Puts the WPF columns of Columns into the grid and sizes them by ColumnSizer.</summary>
    private void ShowColumns()
    {
        if (_columns == null)
        {
            return;
        }

        base.Columns.Clear();
        foreach (var column in _columns)
        {
            column.GridAllowsEditing = _allowEditing;
            var shown = column.DataGridColumn;
            if (column.ColumnSizer != GridLengthUnitType.None)
            {
                shown.Width = Length(column.ColumnSizer);
            }

            base.Columns.Add(shown);
        }

        ColumnWidth = Length(ColumnSizer);
        if (ColumnSizer == GridLengthUnitType.AutoLastColumnFill && base.Columns.Count > 0)
        {
            base.Columns[^1].Width = new DataGridLength(1, DataGridLengthUnitType.Star);
        }
    }

    private static DataGridLength Length(GridLengthUnitType sizer) => sizer switch
    {
        GridLengthUnitType.Star => new DataGridLength(1, DataGridLengthUnitType.Star),
        GridLengthUnitType.Auto or GridLengthUnitType.AutoLastColumnFill => DataGridLength.Auto,
        _ => DataGridLength.SizeToHeader,
    };

    private GridColumn Find(DataGridColumn column) => _columns.FirstOrDefault(c => c.DataGridColumn == column);

    private int ColumnIndex(DataGridColumn column) => column == null ? -1 : _columns.IndexOf(Find(column));

    /// <summary>A copy of a style for the WPF element type that the grid really makes.</summary>
    private static Style Retarget(Style style, Type targetType, Brush currentCellBorder)
    {
        if (style == null && currentCellBorder == null)
        {
            return null;
        }

        var copy = new Style(targetType);
        foreach (var setter in style?.Setters ?? Enumerable.Empty<SetterBase>())
        {
            copy.Setters.Add(setter);
        }

        if (currentCellBorder != null)
        {
            var focused = new Trigger { Property = IsKeyboardFocusWithinProperty, Value = true };
            focused.Setters.Add(new Setter(BorderBrushProperty, currentCellBorder));
            copy.Triggers.Add(focused);
        }

        return copy;
    }
}
