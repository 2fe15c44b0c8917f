/*
 * Lists the destinations a report export can go to. Values run implicitly from None as 0 upward in
 * declaration order, so inserting a member renumbers every member after it.
 */
namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Ziel eines Report-Exports (Drucker, Vorschau oder Dateiformat).
    /// </summary>
    public enum ExportTarget
    {
        None,
        PrinterDefault,
        PrinterOptions,
        Pdf,
        Email,
        Fax,
        Sms,
        Metafile,
        XpsNative,
        PrintPreview,
        Excel,
        ExcelOptions,
        PreviewWork1,
        PreviewWork2,
        PreviewWork3,
        PreviewWork4,
        PrinterDefaultStandard,
        Txt,
        Docx,
        Xml,
        Bmp,
        Html,
        Rtf,
        Png
    }
}
