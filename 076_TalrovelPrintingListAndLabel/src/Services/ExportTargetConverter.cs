/*
 * Translates contract-level ExportTarget values one to one into the reporting library's
 * LlExportTarget values, so callers need not reference that library's enum.
 */
using System;
using evrilix.Reporting;
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.ListAndLabel.Services;

public static class ExportTargetConverter
{
    /// <summary>
    /// Any ExportTarget value without an arm here, such as a new enum member or an integer cast to
    /// ExportTarget, throws NotImplementedException naming the value instead of returning a default
    /// target.
    /// </summary>
    public static LlExportTarget Convert(ExportTarget exportTarget)
    {
        // Several names differ between the two enums: Txt becomes OPTExportEasyCSV, Docx becomes
        // OPTExportWordML, Excel becomes ExcelNative and PrintPreview becomes OPTPrintPreview, so
        // targets cannot be matched by name.
        return exportTarget switch
        {
            ExportTarget.None => LlExportTarget.None,
            ExportTarget.PrinterDefault => LlExportTarget.PrinterDefault,
            ExportTarget.PrinterOptions => LlExportTarget.PrinterOptions,
            ExportTarget.Pdf => LlExportTarget.PDF,
            ExportTarget.Email => LlExportTarget.Email,
            ExportTarget.Fax => LlExportTarget.Fax,
            ExportTarget.Sms => LlExportTarget.SMS,
            ExportTarget.Metafile => LlExportTarget.Metafile,
            ExportTarget.XpsNative => LlExportTarget.XPSnative,
            ExportTarget.PrintPreview => LlExportTarget.OPTPrintPreview,
            ExportTarget.Excel => LlExportTarget.ExcelNative,
            ExportTarget.ExcelOptions => LlExportTarget.ExcelOptions,
            ExportTarget.PreviewWork1 => LlExportTarget.OPTPreviewWork1,
            ExportTarget.PreviewWork2 => LlExportTarget.OPTPreviewWork2,
            ExportTarget.PreviewWork3 => LlExportTarget.OPTPreviewWork3,
            ExportTarget.PreviewWork4 => LlExportTarget.OPTPreviewWork4,
            ExportTarget.PrinterDefaultStandard => LlExportTarget.PrinterDefaultStandard,
            ExportTarget.Txt => LlExportTarget.OPTExportEasyCSV,
            ExportTarget.Docx => LlExportTarget.OPTExportWordML,
            ExportTarget.Xml => LlExportTarget.OPTExportXMLSimple,
            ExportTarget.Bmp => LlExportTarget.OPTExportBMP,
            ExportTarget.Html => LlExportTarget.OPTExportHTML,
            ExportTarget.Rtf => LlExportTarget.OPTExportRTF,
            ExportTarget.Png => LlExportTarget.OPTExportPNG,
            _ => throw new NotImplementedException($"Unbekannter Dokumenttyp: '{exportTarget}'")
        };
    }
}
