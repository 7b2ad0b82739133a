// Stand-in for Syncfusion.SfGrid.WPF (Syncfusion.UI.Xaml.Grid): the grid's columns. Each column makes the WPF
// DataGrid column that shows the value its MappingName (or ValueBinding/DisplayBinding) names.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Syncfusion.Windows.Shared;

namespace Syncfusion.UI.Xaml.Grid;

public class Columns : ObservableCollection<GridColumn>
{
}

public abstract class GridColumn : DependencyObject
{
    private DataGridColumn _column;
    private string _mappingName;
    private string _headerText;
    private double _width = double.NaN;
    private bool _isHidden;
    private bool? _allowEditing;
    private bool _gridAllowsEditing;
    private bool _isReadOnly;
    private bool _allowSorting = true;
    private TextAlignment _textAlignment = TextAlignment.Left;
    private VerticalAlignment _verticalAlignment = VerticalAlignment.Center;
    private BindingBase _displayBinding;
    private BindingBase _valueBinding;

    public string MappingName
    {
        get => _mappingName;
        set
        {
            _mappingName = value;
            Refresh();
        }
    }

    /// <summary>The header; the MappingName while none is set.</summary>
    public string HeaderText
    {
        get => _headerText ?? _mappingName;
        set
        {
            _headerText = value;
            Refresh();
        }
    }

    public double Width
    {
        get => _width;
        set
        {
            _width = value;
            Refresh();
        }
    }

    public bool IsHidden
    {
        get => _isHidden;
        set
        {
            _isHidden = value;
            Refresh();
        }
    }

    /// <summary>Whether the cells may be edited; while it is not set, the grid's AllowEditing decides.</summary>
    public bool AllowEditing
    {
        get => _allowEditing ?? _gridAllowsEditing;
        set
        {
            _allowEditing = value;
            Refresh();
        }
    }

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set
        {
            _isReadOnly = value;
            Refresh();
        }
    }

    public bool AllowSorting
    {
        get => _allowSorting;
        set
        {
            _allowSorting = value;
            Refresh();
        }
    }

    public TextAlignment TextAlignment
    {
        get => _textAlignment;
        set
        {
            _textAlignment = value;
            Refresh();
        }
    }

    public VerticalAlignment VerticalAlignment
    {
        get => _verticalAlignment;
        set
        {
            _verticalAlignment = value;
            Refresh();
        }
    }

    /// <summary>How this column is sized; None leaves it to the grid's ColumnSizer.</summary>
    public GridLengthUnitType ColumnSizer { get; set; } = GridLengthUnitType.None;

    /// <summary>The binding that shows the cell; falls back to ValueBinding, then to MappingName.</summary>
    public BindingBase DisplayBinding
    {
        get => _displayBinding;
        set
        {
            _displayBinding = value;
            Refresh();
        }
    }

    public BindingBase ValueBinding
    {
        get => _valueBinding;
        set
        {
            _valueBinding = value;
            Refresh();
        }
    }

    /// <summary>The grid's AllowEditing, which the column follows while its own is not set.</summary>
    internal bool GridAllowsEditing
    {
        set
        {
            _gridAllowsEditing = value;
            Refresh();
        }
    }

    /// <summary>The WPF column that shows this column (made once, kept up to date).</summary>
    internal DataGridColumn DataGridColumn
    {
        get
        {
            if (_column == null)
            {
                _column = CreateColumn();
                Refresh();
            }

            return _column;
        }
    }

    protected abstract DataGridColumn CreateColumn();

    /// <summary>The binding of the cell's shown value.</summary>
    protected BindingBase CellBinding() => DisplayBinding ?? ValueBinding ?? MappedBinding(null);

    /// <summary>The binding of the MappingName: two way, so an edited value reaches the item (a tick at once), when the cells may be edited.</summary>
    protected Binding MappedBinding(string stringFormat) => new(MappingName ?? string.Empty)
    {
        Mode = IsReadOnly || !AllowEditing ? BindingMode.OneWay : BindingMode.TwoWay,
        StringFormat = stringFormat,
        UpdateSourceTrigger = this is GridCheckBoxColumn ? UpdateSourceTrigger.PropertyChanged : UpdateSourceTrigger.Default,
    };

    protected virtual void Refresh()
    {
        if (_column == null)
        {
            return;
        }

        _column.Header = HeaderText;
        _column.Visibility = IsHidden ? Visibility.Collapsed : Visibility.Visible;
        _column.IsReadOnly = IsReadOnly || !AllowEditing;
        _column.CanUserSort = AllowSorting;
        if (!double.IsNaN(Width))
        {
            _column.Width = new DataGridLength(Width);
        }

        _column.SortMemberPath = MappingName;
        if (_column is DataGridBoundColumn bound)
        {
            bound.Binding = CellBinding();
            var element = new Style(bound is DataGridCheckBoxColumn ? typeof(CheckBox) : typeof(TextBlock));
            element.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment));
            if (element.TargetType == typeof(TextBlock))
            {
                element.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment));
            }
            else
            {
                // As in WPF's own column: the shown check box is not clicked itself; a click begins the cell's edit.
                element.Setters.Add(new Setter(UIElement.IsHitTestVisibleProperty, false));
            }

            bound.ElementStyle = element;
        }
    }
}

public class GridTextColumn : GridColumn
{
    protected override DataGridColumn CreateColumn() => new DataGridTextColumn();
}

public class GridNumericColumn : GridColumn
{
    public GridNumericColumn()
    {
        TextAlignment = TextAlignment.Right;
    }

    protected override DataGridColumn CreateColumn() => new DataGridTextColumn();

    protected override void Refresh()
    {
        base.Refresh();
        if (DataGridColumn is DataGridTextColumn text && DisplayBinding == null && ValueBinding == null)
        {
            text.Binding = MappedBinding("N2");
        }
    }
}

public class GridCheckBoxColumn : GridColumn
{
    protected override DataGridColumn CreateColumn() => new DataGridCheckBoxColumn();
}

public class GridDateTimeColumn : GridColumn
{
    private DateTimePattern _pattern = DateTimePattern.ShortDateTime;
    private string _customPattern;

    public DateTimePattern Pattern
    {
        get => _pattern;
        set
        {
            _pattern = value;
            Refresh();
        }
    }

    public string CustomPattern
    {
        get => _customPattern;
        set
        {
            _customPattern = value;
            Refresh();
        }
    }

    protected override DataGridColumn CreateColumn() => new DataGridTextColumn();

    protected override void Refresh()
    {
        base.Refresh();
        if (DataGridColumn is DataGridTextColumn text && DisplayBinding == null && ValueBinding == null)
        {
            text.Binding = MappedBinding("{0:" + DateTimePatterns.Format(Pattern, CustomPattern) + "}");
        }
    }
}

public class GridTemplateColumn : GridColumn
{
    private DataTemplate _cellTemplate;

    public DataTemplate CellTemplate
    {
        get => _cellTemplate;
        set
        {
            _cellTemplate = value;
            Refresh();
        }
    }

    protected override DataGridColumn CreateColumn() => new DataGridTemplateColumn();

    protected override void Refresh()
    {
        base.Refresh();
        if (DataGridColumn is DataGridTemplateColumn template)
        {
            template.CellTemplate = CellTemplate;
        }
    }
}
