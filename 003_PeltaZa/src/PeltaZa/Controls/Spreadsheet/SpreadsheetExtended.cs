/*
 * Shows one worksheet, read-only, in a Syncfusion SfSpreadsheet that sits below a toolbar holding
 * refresh, save, print and close-shift buttons. OpenCsv and Clear parse or create a workbook with
 * XlsIO, format it, and save it to a byte array kept in _currentWorkbookBytes. The same stream is
 * then loaded into the viewer. Save and print reopen those stored bytes rather than reading the
 * on-screen control, so they reflect the last load that got that far. Zoom, read-only flags and
 * theme are reapplied after every load and on the spreadsheet's Loaded event, mostly by looking up
 * properties by name through reflection, and failures are swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PeltaZa.Controls.Menu;
using PeltaZa.BL.Repository;
using PeltaZa.BL.Enums;
using PeltaZa.Handlers.Themes;
using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.XlsIO;

namespace PeltaZa.Controls.Spreadsheet
{
    internal class SpreadsheetExtended : UserControl
    {
        private readonly SfSpreadsheet _spreadsheet;
        private readonly Grid _root;
        private readonly MenuStack _menu;
        private readonly DefaultSaveCsvButton _saveButton;
        private readonly DefaultPrintCsvButton _printButton;
        private readonly IconicButton _refreshButton;
        private readonly IconicButton _closeShiftButton;
        /// <summary>
        /// Workbook snapshot taken at the last successful OpenCsv or Clear. The constructor's Clear
        /// sets it, but it stays null if that call fails, and then save and print return without
        /// doing anything.
        /// </summary>
        private byte[]? _currentWorkbookBytes;
        private bool _isShowClose;

        public DefaultSaveCsvButton SaveCsvButton => _saveButton;
        public DefaultPrintCsvButton PrintCsvButton => _printButton;
        public IconicButton RefreshButton => _refreshButton;
        public IconicButton CloseShiftButton => _closeShiftButton;

        /// <summary>
        /// Only toggles visibility. The button is created with IsEnabled false, so showing it does
        /// not make it clickable; callers enable it through CloseShiftButton.
        /// </summary>
        public bool IsShowClose
        {
            get => _isShowClose;
            set
            {
                _isShowClose = value;
                try
                {
                    _closeShiftButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                }
                catch { }
            }
        }

        /// <summary>
        /// Read only when OpenCsv or Clear builds a workbook, so a change affects the next load,
        /// not what is already displayed. It is separate from the viewer's own FontSize of 16.
        /// </summary>
        public double ContentFontSize { get; set; } = 12d;

        public SpreadsheetExtended()
        {
            _root = new Grid();
            // Row 0 is a fixed 55 px strip for the menu and row 1 takes all remaining height for
            // the spreadsheet.
            _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(55, GridUnitType.Pixel) });
            _root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

            _menu = new MenuStack();
            // Starts collapsed and has no click handler here; callers show it and wire it up
            // through RefreshButton. Both tooltips fall back to English text when the repository
            // returns null.
            _refreshButton = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.ArrowSync24, 24, false))
            {
                ToolTip = MessagesRepository.Instance.Get("CommonRefreshButton") ?? "Refresh",
                Visibility = Visibility.Collapsed
            };
            _saveButton = new DefaultSaveCsvButton();
            _printButton = new DefaultPrintCsvButton();
            _closeShiftButton = new IconicButton(new Wpf.Ui.Controls.SymbolIcon(Wpf.Ui.Controls.SymbolRegular.Lock24, 24, false))
            {
                ToolTip = MessagesRepository.Instance.Get("CashDeskShiftReport_CloseShiftTooltip") ?? "Close Shift",
                IsEnabled = false,
                Visibility = Visibility.Collapsed
            };

            _menu.AddElement(_refreshButton);
            _menu.AddElement(_saveButton);
            _menu.AddElement(_printButton);
            _menu.AddElement(_closeShiftButton);

            _root.Children.Add(_menu);
            Grid.SetRow(_menu, 0);

            _spreadsheet = new SfSpreadsheet()
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                FormulaBarVisibility = Visibility.Collapsed,
                FontSize = 16d
            };

            _root.Children.Add(_spreadsheet);
            Grid.SetRow(_spreadsheet, 1);

            Content = _root;

            try
            {
                // Save and print are handled inside this control; refresh and close-shift are left
                // to the owner.
                _printButton.Clicked += (_, __) => PrintWithDialog();
            }
            catch { }
            try
            {
                _saveButton.Clicked += (_, __) => SaveCsvWithDialog();
            }
            catch { }

            // The visual-tree searches in these methods only find grids and scroll bars after the
            // control has been laid out, so applying them again on Loaded catches a load that ran
            // before the tree existed.
            _spreadsheet.Loaded += (_, __) =>
            {
                ApplyTheme();
                ApplyDefaultZoom();
                ApplyReadOnly();
            };

            try
            {
                ThemeModeController.ThemeChangeEvent += (_, __) => ApplyTheme();
            }
            catch { }

            // Loading an empty protected sheet at construction puts the viewer and the stored
            // bytes in a defined state before any CSV arrives.
            try { Clear(); } catch { }
        }

        public void AddMenuElement(UIElement element)
        {
            try
            {
                _menu.AddElement(element);
            }
            catch { }
        }

        /// <summary>
        /// Sets up to three candidate read-only flags on the control itself, on its ActiveGrid, and
        /// on every visual descendant whose type name contains SpreadsheetGrid. SetPropertyIfExists
        /// skips any name that the object lacks or cannot write, so one method works whichever of
        /// these names are present.
        /// </summary>
        private void ApplyReadOnly()
        {
            try
            {
                // Try common properties first (may not exist in all versions)
                SetPropertyIfExists(_spreadsheet, "AllowEditing", false);
                SetPropertyIfExists(_spreadsheet, "IsReadOnly", true);
                SetPropertyIfExists(_spreadsheet, "ReadOnly", true);

                // Configure active grid if available
                var activeGridObj = typeof(SfSpreadsheet)
                    .GetProperty("ActiveGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
                    ?.GetValue(_spreadsheet);
                ApplyReadOnlyOnGridObject(activeGridObj);

                // Configure any SpreadsheetGrid instances found in the visual tree
                foreach (var child in FindVisualChildren<DependencyObject>(_spreadsheet))
                {
                    var t = child?.GetType();
                    if (t == null) continue;
                    // The Contains test alone already matches the exact name as well as any type
                    // whose name includes that fragment.
                    if (string.Equals(t.Name, "SpreadsheetGrid", StringComparison.Ordinal) || t.Name.Contains("SpreadsheetGrid"))
                    {
                        ApplyReadOnlyOnGridObject(child);
                    }
                }
            }
            catch { }
        }

        private static void ApplyReadOnlyOnGridObject(object? gridObj)
        {
            if (gridObj == null) return;
            try
            {
                SetPropertyIfExists(gridObj, "IsReadOnly", true);
                SetPropertyIfExists(gridObj, "AllowEditing", false);
                SetPropertyIfExists(gridObj, "ReadOnly", true);
            }
            catch { }
        }

        /// <summary>
        /// Looks up public instance properties only. A value of the wrong type makes SetValue
        /// throw, and the catch turns that into a no-op, so setting true on a property that is not
        /// a bool simply leaves it unchanged.
        /// </summary>
        private static void SetPropertyIfExists(object obj, string name, object value)
        {
            try
            {
                if (obj == null) return;
                var p = obj.GetType().GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(obj, value);
                }
            }
            catch { }
        }


        /// <summary>
        /// Tries comma, then semicolon, then tab, and stops at the first parse that is accepted.
        /// Returns false when the text is null or whitespace, or when every attempt is rejected or
        /// throws; in that case the previous content stays displayed.
        /// </summary>
        public bool OpenCsv(string csv)
        {
            if (string.IsNullOrWhiteSpace(csv)) return false;

            try
            {
                var delimiters = new[] { ",", ";", "\t" };
                // Encoded once; each attempt gets its own engine and stream over these bytes, and
                // both are disposed at the end of that iteration.
                var bytes = System.Text.Encoding.UTF8.GetBytes(csv);

                foreach (var delim in delimiters)
                {
                    using var engine = new ExcelEngine();
                    var app = engine.Excel;
                    using var ms = new MemoryStream(bytes);
                    var workbook = app.Workbooks.Open(ms, delim);
                    // A delimiter is accepted when the used range spans more than one column. For
                    // example, "a;b" read with a comma leaves everything in column A, so
                    // LastColumn equals Column and the attempt is rejected; read with a semicolon
                    // it fills columns 1 to 2 and is accepted. Tab, the last candidate, is
                    // accepted without this check.
                    if (workbook != null && workbook.Worksheets.Count > 0
                        && (delim == delimiters[delimiters.Length - 1]
                            || (workbook.Worksheets[0].UsedRange != null && workbook.Worksheets[0].UsedRange.LastColumn > workbook.Worksheets[0].UsedRange.Column)))
                    {
                        try
                        {
                            var sheet = workbook.Worksheets[0];
                            var used = sheet.UsedRange;
                            if (used != null)
                            {
                                // The font size is set on the whole used range before autofitting,
                                // so column widths and row heights are measured with the final
                                // size.
                                used.CellStyle.Font.Size = ContentFontSize;
                                used.AutofitColumns();
                                used.AutofitRows();
                            }

                            // Each formatting step has its own try so that one failure does not
                            // skip the rest. The sheet's stored zoom of 65 is separate from the
                            // 0.5 viewer zoom factor that ApplyDefaultZoom sets afterwards.
                            try { sheet.Zoom = 65; } catch { }
                            try { sheet.Protect(string.Empty); } catch { }
                        }
                        catch
                        {
                        }

                        // The bytes are stored before the viewer opens the stream, so save and
                        // print work on exactly what is displayed. Position is reset because
                        // SaveAs leaves the stream at its end.
                        using var outMs = new MemoryStream();
                        workbook.SaveAs(outMs);
                        _currentWorkbookBytes = outMs.ToArray();
                        outMs.Position = 0;
                        _spreadsheet.Open(outMs);
                        ApplyDefaultZoom();
                        ApplyReadOnly();
                        ApplyTheme();
                        // Later delimiters are never tried once one has been accepted.
                        return true;
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Creates a one-sheet workbook, formats it like OpenCsv, and loads it. Only cell A1 gets
        /// ContentFontSize because the sheet has no used range yet.
        /// </summary>
        public void Clear()
        {
            try
            {
                using var engine = new ExcelEngine();
                var workbook = engine.Excel.Workbooks.Create(1);
                try
                {
                    var sheet = workbook.Worksheets[0];
                    sheet.Range[1, 1, 1, 1].CellStyle.Font.Size = ContentFontSize;
                    try { sheet.Zoom = 65; } catch { }
                    try { sheet.Protect(string.Empty); } catch { }
                }
                catch { }

                using var outMs = new MemoryStream();
                workbook.SaveAs(outMs);
                _currentWorkbookBytes = outMs.ToArray();
                outMs.Position = 0;
                _spreadsheet.Open(outMs);
                ApplyDefaultZoom();
                ApplyReadOnly();
                ApplyTheme();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Takes the background from the theme controller and recolors the scroll bars. It also
        /// hides the sheet tab bar when that property exists, since only the first worksheet is
        /// ever used.
        /// </summary>
        private void ApplyTheme()
        {
            try
            {
                _spreadsheet.Background = ThemeModeController.GetCurrentThemeBackgroundBrush();
                ApplyScrollBarTheme();
                try
                {
                    var prop = typeof(SfSpreadsheet).GetProperty("SheetTabBarVisibility", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                    if (prop != null && prop.CanWrite) prop.SetValue(_spreadsheet, Visibility.Collapsed);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Sets a 0.5 zoom factor on the ActiveGrid and on every SpreadsheetGrid-named descendant,
        /// using the same two-pass lookup as ApplyReadOnly.
        /// </summary>
        private void ApplyDefaultZoom()
        {
            try
            {
                // Prefer API on ActiveGrid if available (avoid direct type references)
                var activeGridObj = typeof(SfSpreadsheet)
                    .GetProperty("ActiveGrid", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
                    ?.GetValue(_spreadsheet);
                SetZoomFactorOnObject(activeGridObj, 0.5);

                // Fallback: try to find any SpreadsheetGrid visual children and set property dynamically
                foreach (var child in FindVisualChildren<DependencyObject>(_spreadsheet))
                {
                    var t = child?.GetType();
                    if (t == null) continue;
                    if (string.Equals(t.Name, "SpreadsheetGrid", StringComparison.Ordinal) || t.Name.Contains("SpreadsheetGrid"))
                    {
                        SetZoomFactorOnObject(child, 0.5);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Prefers a writable ZoomFactor property and falls back to a public SetZoomFactor method
        /// called with one double. If the method has another signature, or the name is overloaded,
        /// the call throws and the catch swallows it.
        /// </summary>
        private static void SetZoomFactorOnObject(object? obj, double factor)
        {
            if (obj == null) return;
            try
            {
                var t = obj.GetType();
                // Try property `ZoomFactor`
                var prop = t.GetProperty("ZoomFactor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (prop != null && prop.CanWrite)
                {
                    prop.SetValue(obj, factor);
                    return;
                }

                // Fallback to method SetZoomFactor(double)
                var method = t.GetMethod("SetZoomFactor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (method != null)
                {
                    method.Invoke(obj, new object[] { factor });
                    return;
                }
            }
            catch { }
        }

        /// <summary>
        /// Background and border use the theme's selection-gray brush, and the foreground is a
        /// fixed opaque gray of 120,120,120. Only scroll bars present in the visual tree at the
        /// time of the call are changed.
        /// </summary>
        private void ApplyScrollBarTheme()
        {
            try { 
                var backColor = ThemeModeController.GetCurrentThemeSelectionGrayBrush() ; 

                foreach (var sb in FindVisualChildren<System.Windows.Controls.Primitives.ScrollBar>(_spreadsheet)) {
                    try {
                        sb.Background = backColor;
                        sb.BorderBrush = backColor;
                        sb.Foreground = new SolidColorBrush( Color.FromArgb(255, 120, 120, 120));
                    } catch { }
                };
            } catch { }
        }

        /// <summary>
        /// Reopens the stored bytes, turns the first worksheet into a FlowDocument table, and
        /// prints only after the user confirms the dialog. Nothing happens when there are no bytes,
        /// no worksheet or an empty used range.
        /// </summary>
        public void PrintWithDialog()
        {
            try
            {
                if (_currentWorkbookBytes == null || _currentWorkbookBytes.Length == 0) return;
                using var engine = new ExcelEngine();
                var app = engine.Excel;
                using var ms = new MemoryStream(_currentWorkbookBytes);
                var workbook = app.Workbooks.Open(ms);
                var ws = workbook?.Worksheets?.Count > 0 ? workbook.Worksheets[0] : null;
                if (ws == null) return;

                var doc = BuildDocumentFromWorksheet(ws);
                if (doc == null) return;

                var dlg = new System.Windows.Controls.PrintDialog();
                if (dlg.ShowDialog() == true)
                {
                    // Page size is taken from the chosen printer's printable area. An infinite
                    // ColumnWidth keeps the FlowDocument to a single column across the page
                    // instead of splitting it into newspaper-style columns.
                    doc.PageWidth = dlg.PrintableAreaWidth;
                    doc.PageHeight = dlg.PrintableAreaHeight;
                    doc.ColumnWidth = double.PositiveInfinity;
                    dlg.PrintDocument(((System.Windows.Documents.IDocumentPaginatorSource)doc).DocumentPaginator, "CSV Print");
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the CSV from the stored workbook before showing the dialog. The default file name
        /// follows the export_yyyyMMdd_HHmmss pattern using local time.
        /// </summary>
        public void SaveCsvWithDialog()
        {
            try
            {
                if (_currentWorkbookBytes == null || _currentWorkbookBytes.Length == 0) return;
                using var engine = new ExcelEngine();
                var app = engine.Excel;
                using var ms = new MemoryStream(_currentWorkbookBytes);
                var workbook = app.Workbooks.Open(ms);
                var ws = workbook?.Worksheets?.Count > 0 ? workbook.Worksheets[0] : null;
                if (ws == null) return;

                var csv = BuildCsvFromWorksheet(ws);

                var dlg = new Microsoft.Win32.SaveFileDialog();
                dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                dlg.FileName = $"export_{DateTime.Now:yyyyMMdd_HHmmss}.csv";
                dlg.AddExtension = true;
                dlg.DefaultExt = ".csv";

                var res = dlg.ShowDialog();
                if (res == true)
                {
                    try
                    {
                        // UTF8Encoding(true) writes a byte-order mark ahead of the text.
                        System.IO.File.WriteAllText(dlg.FileName, csv, new System.Text.UTF8Encoding(true));
                    }
                    catch (Exception ex)
                    {
                        // A write failure is shown to the user and Explorer is not opened.
                        MessageBox.Show(ex.Message, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    try
                    {
                        // The /select switch opens Explorer with the saved file highlighted; a
                        // failure to launch it is ignored.
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                        {
                            FileName = "explorer.exe",
                            Arguments = $"/select,\"{dlg.FileName}\"",
                            UseShellExecute = true
                        });
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Always writes comma-separated fields with CRLF line ends, whichever delimiter OpenCsv
        /// accepted. It uses DisplayText, the formatted text the cell shows. Every row gets one
        /// field per used column, so a range B2:C3 yields two lines of two fields each.
        /// </summary>
        private static string BuildCsvFromWorksheet(IWorksheet ws)
        {
            var used = ws.UsedRange;
            if (used == null) return string.Empty;
            var firstRow = used.Row;
            var firstCol = used.Column;
            var lastRow = used.LastRow;
            var lastCol = used.LastColumn;
            var sb = new System.Text.StringBuilder();
            for (int r = firstRow; r <= lastRow; r++)
            {
                var cells = new string[lastCol - firstCol + 1];
                int idx = 0;
                for (int c = firstCol; c <= lastCol; c++)
                {
                    string text = (used[r, c].DisplayText ?? string.Empty);
                    cells[idx++] = EscapeCsv(text);
                }
                sb.Append(string.Join(",", cells));
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        private static string EscapeCsv(string? input)
        {
            if (input == null) return string.Empty;
            // Whether to quote is decided on the original input, before line breaks are replaced.
            // So "a\r\nb" becomes "a b" and is still wrapped in quotes.
            bool mustQuote = input.Contains('"') || input.Contains(',') || input.Contains('\n') || input.Contains('\r');
            var s = input.Replace("\r\n", "\n").Replace("\n", " ").Replace("\r", " ");
            // Inner quotes are doubled. For example, say "hi" becomes "say ""hi""" once it is
            // wrapped in quotes.
            s = s.Replace("\"", "\"\"");
            return mustQuote ? ('"' + s + '"') : s;
        }

        /// <summary>
        /// Treats the first used row as a bold header and every following row as body text, using
        /// one table column per used column. Returns null for an empty range or on any exception,
        /// and PrintWithDialog then stops.
        /// </summary>
        private static System.Windows.Documents.FlowDocument? BuildDocumentFromWorksheet(IWorksheet ws)
        {
            try
            {
                var used = ws.UsedRange;
                if (used == null) return null;
                int firstRow = used.Row;
                int firstCol = used.Column;
                int lastRow = used.LastRow;
                int lastCol = used.LastColumn;
                // The Math.Max clamps plus the check below return null rather than building a
                // table with no rows or columns.
                int rows = Math.Max(0, lastRow - firstRow + 1);
                int cols = Math.Max(0, lastCol - firstCol + 1);
                if (rows <= 0 || cols <= 0) return null;

                var doc = new System.Windows.Documents.FlowDocument
                {
                    FontSize = 12,
                    PagePadding = new System.Windows.Thickness(30),
                    TextAlignment = System.Windows.TextAlignment.Left
                };
                var table = new System.Windows.Documents.Table();
                for (int i = 0; i < cols; i++)
                    table.Columns.Add(new System.Windows.Documents.TableColumn());
                var rowGroup = new System.Windows.Documents.TableRowGroup();
                table.RowGroups.Add(rowGroup);

                // header
                var headerRow = new System.Windows.Documents.TableRow();
                for (int c = firstCol; c <= lastCol; c++)
                {
                    var tc = CreateCell(used[firstRow, c].DisplayText, isHeader: true);
                    headerRow.Cells.Add(tc);
                }
                rowGroup.Rows.Add(headerRow);

                // Starts one row below the header, which was already added above.
                for (int r = firstRow + 1; r <= lastRow; r++)
                {
                    var row = new System.Windows.Documents.TableRow();
                    for (int c = firstCol; c <= lastCol; c++)
                    {
                        var tc = CreateCell(used[r, c].DisplayText, isHeader: false);
                        row.Cells.Add(tc);
                    }
                    rowGroup.Rows.Add(row);
                }

                doc.Blocks.Add(table);
                return doc;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A null text gives an empty run, so every cell still exists and rows stay aligned. The
        /// paragraph margin is zeroed so that only the 4-unit padding separates text from the thin
        /// gray border.
        /// </summary>
        private static System.Windows.Documents.TableCell CreateCell(string? text, bool isHeader)
        {
            var para = new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(text ?? string.Empty))
            {
                Margin = new System.Windows.Thickness(0)
            };
            if (isHeader)
                para.FontWeight = System.Windows.FontWeights.Bold;
            var cell = new System.Windows.Documents.TableCell(para)
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(180, 180, 180)),
                BorderThickness = new System.Windows.Thickness(0.5),
                Padding = new System.Windows.Thickness(4)
            };
            return cell;
        }

        /// <summary>
        /// Depth-first, pre-order walk that lazily yields every descendant of type T, including
        /// those below non-matching parents; the starting object itself is not yielded. Because it
        /// is lazy, the tree is read only as the caller enumerates.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null) yield break;
            int count = VisualTreeHelper.GetChildrenCount(depObj);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);
                if (child is T t)
                    yield return t;
                foreach (var childOfChild in FindVisualChildren<T>(child))
                    yield return childOfChild;
            }
        }
    }
}
