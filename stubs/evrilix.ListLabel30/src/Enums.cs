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
        Drawing_hBitmap,
        Drawing,
        Drawing_hIcon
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
        OPTExportPNG,
        Pdf,
        Prv
    }

    /// <summary>The kind of layout project the designer and the print work on.</summary>
    public enum LlProject
    {
        List,
        Label,
        Card
    }

    /// <summary>How the tables of a master table are offered to the layout.</summary>
    public enum LlAutoMasterMode
    {
        None,
        AsFields,
        AsVariables
    }

    /// <summary>The engine options that the suite sets.</summary>
    public enum LlOption
    {
        Localization,
        EmptyFieldSubstitutionMasterReferenced,
        EmptyFieldsPadLeft,
        ExportWYSIWYG
    }

    /// <summary>The project parameters that the suite sets.</summary>
    public enum LlProjectParameter
    {
        SubreportAlternateLanguage
    }

    /// <summary>The value types of designer functions.</summary>
    public enum LlParamType
    {
        All,
        Double,
        Date,
        String,
        Bool,
        Drawing
    }
}
