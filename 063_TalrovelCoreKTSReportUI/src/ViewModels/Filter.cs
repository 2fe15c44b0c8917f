/*
 * Describes one export choice: a display name, a file extension and an export target, joined into
 * a save-dialog filter string.
 */
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.KTS.Report.UI.ViewModels;

public struct Filter(string displayName, string fileExtension, ExportTarget exportTarget)
{
    private string DisplayName { get; } = displayName;
    public string FileExtension { get; } = fileExtension;
    public ExportTarget ExportTarget { get; } = exportTarget;
    /// <summary>
    /// Only "*" is prepended, so the extension must carry its dot: "PDF" with ".pdf" gives
    /// "PDF|*.pdf".
    /// </summary>
    public string DialogFilter => DisplayName + "|*" + FileExtension;
}
