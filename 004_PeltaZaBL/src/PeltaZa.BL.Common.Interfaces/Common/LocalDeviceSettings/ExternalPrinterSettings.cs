/*
 * Printer choice stored as JSON: a path plus a page size defaulting to Pos58.
 */
using PeltaZa.BL.Enums;

namespace PeltaZa.BL.Common.LocalSettings;

public class ExternalPrinterSettings
{
    public string PrinterPath { get; set; } = string.Empty;
    public PrinterPageSize PageSize { get; set; } = PrinterPageSize.Pos58;
}
