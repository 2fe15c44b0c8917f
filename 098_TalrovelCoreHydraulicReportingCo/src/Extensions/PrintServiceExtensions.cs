/*
 * Defines one shared string key constant, "Dokument.Name".
 */
namespace Talrovel.Core.Hydraulic.Reporting.Common.Extensions
{
    public static class PrintServiceExtensions
    {
        public const string DokumentNameKey = "Dokument.Name";
    }
}
