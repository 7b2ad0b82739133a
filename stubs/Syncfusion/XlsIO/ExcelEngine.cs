// Stand-in for Syncfusion.XlsIO.WPF (Syncfusion.XlsIO): the workbook calls the program makes, handed on to ClosedXML.
using System.Globalization;
using System.IO;
using System.Text;
using ClosedXML.Excel;

namespace Syncfusion.XlsIO;

public interface IApplication
{
    IWorkbooks Workbooks { get; }
}

public interface IWorkbooks
{
    /// <summary>A new workbook with that many sheets.</summary>
    IWorkbook Create(int worksheetCount);

    /// <summary>Reads an .xlsx workbook.</summary>
    IWorkbook Open(Stream stream);

    /// <summary>Reads a CSV text with the given separator into a workbook of one sheet.</summary>
    IWorkbook Open(Stream stream, string separator);
}

public interface IWorkbook
{
    IWorksheets Worksheets { get; }

    /// <summary>Writes the workbook as .xlsx.</summary>
    void SaveAs(Stream stream);
}

public interface IWorksheets
{
    int Count { get; }

    IWorksheet this[int index] { get; }
}

public interface IWorksheet
{
    /// <summary>The range from the first to the last used cell; null when no cell is used.</summary>
    IRange UsedRange { get; }

    /// <summary>The sheet's cells, addressed through the range's indexers.</summary>
    IRange Range { get; }

    int Zoom { get; set; }

    void Protect(string password);
}

public interface IRange
{
    IStyle CellStyle { get; }

    int Row { get; }

    int Column { get; }

    int LastRow { get; }

    int LastColumn { get; }

    string DisplayText { get; }

    /// <summary>The cell at that row and column of the sheet (both from 1).</summary>
    IRange this[int row, int column] { get; }

    /// <summary>The cells from (row, column) to (lastRow, lastColumn) of the sheet.</summary>
    IRange this[int row, int column, int lastRow, int lastColumn] { get; }

    void AutofitColumns();

    void AutofitRows();
}

public interface IStyle
{
    IFont Font { get; }
}

public interface IFont
{
    double Size { get; set; }
}

public class ExcelEngine : IDisposable
{
    public IApplication Excel { get; } = new Application();

    /// <summary>
    /// This body is empty, so the ClosedXML workbooks made through the engine are not disposed by
    /// it; Syncfusion's engine releases its workbooks when disposed.
    /// </summary>
    public void Dispose()
    {
    }

    private sealed class Application : IApplication, IWorkbooks
    {
        public IWorkbooks Workbooks => this;

        public IWorkbook Create(int worksheetCount)
        {
            var workbook = new XLWorkbook();
            for (var i = 1; i <= worksheetCount; i++)
            {
                workbook.AddWorksheet("Sheet" + i);
            }

            return new Workbook(workbook);
        }

        public IWorkbook Open(Stream stream) => new Workbook(new XLWorkbook(stream));

        public IWorkbook Open(Stream stream, string separator)
        {
            using var reader = new StreamReader(stream, Encoding.UTF8);
            var workbook = new XLWorkbook();
            var sheet = workbook.AddWorksheet("Sheet1");
            var rows = Csv.Read(reader.ReadToEnd(), separator);
            for (var r = 0; r < rows.Count; r++)
            {
                for (var c = 0; c < rows[r].Count; c++)
                {
                    var text = rows[r][c];
                    var cell = sheet.Cell(r + 1, c + 1);
                    if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    {
                        cell.Value = number;
                    }
                    else
                    {
                        cell.Value = text;
                    }
                }
            }

            return new Workbook(workbook);
        }
    }

    private sealed class Workbook(XLWorkbook workbook) : IWorkbook, IWorksheets
    {
        public IWorksheets Worksheets => this;

        public int Count => workbook.Worksheets.Count;

        public IWorksheet this[int index] => new Worksheet(workbook.Worksheet(index + 1));

        public void SaveAs(Stream stream) => workbook.SaveAs(stream);
    }

    private sealed class Worksheet(IXLWorksheet sheet) : IWorksheet
    {
        public IRange UsedRange => sheet.RangeUsed() is { } used ? new Range(used) : null;

        public IRange Range => new Range(sheet.Range(1, 1, 1, 1));

        public int Zoom
        {
            get => sheet.SheetView.ZoomScale;
            set => sheet.SheetView.ZoomScale = value;
        }

        public void Protect(string password) => sheet.Protect(password);
    }

    private sealed class Range(IXLRange range) : IRange, IStyle, IFont
    {
        public IStyle CellStyle => this;

        public IFont Font => this;

        public double Size
        {
            get => range.Style.Font.FontSize;
            set => range.Style.Font.FontSize = value;
        }

        public int Row => range.FirstRow().RowNumber();

        public int Column => range.FirstColumn().ColumnNumber();

        public int LastRow => range.LastRow().RowNumber();

        public int LastColumn => range.LastColumn().ColumnNumber();

        public string DisplayText => range.FirstCell().GetFormattedString();

        public IRange this[int row, int column] => new Range(range.Worksheet.Range(row, column, row, column));

        public IRange this[int row, int column, int lastRow, int lastColumn] => new Range(range.Worksheet.Range(row, column, lastRow, lastColumn));

        public void AutofitColumns() => range.Worksheet.Columns(Column, LastColumn).AdjustToContents();

        public void AutofitRows() => range.Worksheet.Rows(Row, LastRow).AdjustToContents();
    }
}

/// <summary>Splits a CSV text into rows of fields; quoted fields may hold separators, quotes ("") and line breaks.</summary>
internal static class Csv
{
    public static List<List<string>> Read(string text, string separator)
    {
        var rows = new List<List<string>>();
        var row = new List<string>();
        var field = new StringBuilder();
        var quoted = false;
        for (var i = 0; i < text.Length; i++)
        {
            var ch = text[i];
            if (quoted)
            {
                if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"')
                {
                    field.Append('"');
                    i++;
                }
                else if (ch == '"')
                {
                    quoted = false;
                }
                else
                {
                    field.Append(ch);
                }
            }
            else if (ch == '"' && field.Length == 0)
            {
                quoted = true;
            }
            else if (string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
            {
                row.Add(field.ToString());
                field.Clear();
                i += separator.Length - 1;
            }
            else if (ch == '\r' || ch == '\n')
            {
                if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                {
                    i++;
                }

                row.Add(field.ToString());
                field.Clear();
                rows.Add(row);
                row = new List<string>();
            }
            else
            {
                field.Append(ch);
            }
        }

        if (field.Length > 0 || row.Count > 0)
        {
            row.Add(field.ToString());
            rows.Add(row);
        }

        return rows;
    }
}
