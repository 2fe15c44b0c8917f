// Stand-in for the field types and export targets of the List & Label reporting engine
// (evrilix.ListLabel30). Only the values that the suite uses.
namespace evrilix.Reporting
{
    /// <summary>The type under which the engine shows a field to the report layout.</summary>
    public enum LlFieldType
    {
        Object,
        Boolean,
        Date,
        Text,
        Numeric,
        Numeric_Integer,
        Drawing_hBitmap
    }

    /// <summary>Where the engine prints or exports a report to.</summary>
    public enum LlExportTarget
    {
        None,
        PrinterDefault,
        PrinterOptions,
        PDF,
        Email,
        Fax,
        SMS,
        Metafile,
        XPSnative,
        OPTPrintPreview,
        ExcelNative,
        ExcelOptions,
        OPTPreviewWork1,
        OPTPreviewWork2,
        OPTPreviewWork3,
        OPTPreviewWork4,
        PrinterDefaultStandard,
        OPTExportEasyCSV,
        OPTExportWordML,
        OPTExportXMLSimple,
        OPTExportBMP,
        OPTExportHTML,
        OPTExportRTF,
        OPTExportPNG
    }
}
