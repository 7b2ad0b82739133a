// Stand-in for Syncfusion.SfSpreadsheet.WPF (Syncfusion.UI.Xaml.Spreadsheet.SfSpreadsheet): shows the first sheet of
// an .xlsx workbook (read through ClosedXML) as a read-only grid at the sheet's zoom, with a formula bar that shows
// the selected cell.
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using ClosedXML.Excel;

namespace Syncfusion.UI.Xaml.Spreadsheet;

public class SfSpreadsheet : UserControl
{
    private readonly TextBox _formulaBar = new() { IsReadOnly = true, Margin = new Thickness(0, 0, 0, 4) };
    private readonly DataGrid _cells = new()
    {
        AutoGenerateColumns = false,
        IsReadOnly = true,
        CanUserAddRows = false,
        SelectionUnit = DataGridSelectionUnit.Cell,
        SelectionMode = DataGridSelectionMode.Single,
        HeadersVisibility = DataGridHeadersVisibility.All,
        Background = Brushes.Transparent,
    };

    public SfSpreadsheet()
    {
        _cells.SetBinding(FontSizeProperty, new Binding(nameof(FontSize)) { Source = this });
        _cells.LoadingRow += (_, e) => e.Row.Header = e.Row.GetIndex() + 1;
        _cells.CurrentCellChanged += (_, _) =>
        {
            var cell = _cells.CurrentCell;
            // The bar shows the cell's formatted text, the same as the grid, not the formula that
            // Syncfusion's formula bar shows for a formula cell.
            _formulaBar.Text = cell.Item is string[] row && cell.Column != null ? row[cell.Column.DisplayIndex] : string.Empty;
        };
        var layout = new DockPanel();
        DockPanel.SetDock(_formulaBar, Dock.Top);
        layout.Children.Add(_formulaBar);
        layout.Children.Add(_cells);
        Content = layout;
    }

    public Visibility FormulaBarVisibility
    {
        get => _formulaBar.Visibility;
        set => _formulaBar.Visibility = value;
    }

    /// <summary>Shows the first sheet of the workbook in the stream.</summary>
    public void Open(Stream stream)
    {
        using var workbook = new XLWorkbook(stream);
        var sheet = workbook.Worksheet(1);
        var used = sheet.RangeUsed();
        // Only A1 through the last used row and column become grid cells, with no empty cells
        // beyond them, while Syncfusion's spreadsheet shows the sheet's full grid.
        var rowCount = used?.LastRow().RowNumber() ?? 0;
        var columnCount = used?.LastColumn().ColumnNumber() ?? 0;
        var rows = new List<string[]>();
        for (var r = 1; r <= rowCount; r++)
        {
            var row = new string[columnCount];
            for (var c = 1; c <= columnCount; c++)
            {
                row[c - 1] = sheet.Cell(r, c).GetFormattedString();
            }

            rows.Add(row);
        }

        _cells.Columns.Clear();
        for (var c = 0; c < columnCount; c++)
        {
            _cells.Columns.Add(new DataGridTextColumn { Header = XLHelper.GetColumnLetterFromNumber(c + 1), Binding = new Binding($"[{c}]") });
        }

        _cells.ItemsSource = rows;
        var zoom = sheet.SheetView.ZoomScale / 100.0;
        _cells.LayoutTransform = new ScaleTransform(zoom, zoom);
        _formulaBar.Text = string.Empty;
    }
}
