/*
 * Creates one instance of each supported parts-list export filter and returns them sorted by Name.
 * Each filter receives only the callbacks its constructor takes. A culture derived from the
 * optional language callback is shared by every filter that accepts one. The order of entries in
 * the array literal therefore has no effect on what callers see.
 */
using System.Globalization;
using System.Linq;
using Talrovel.Common.Partslist.Exportfilter.Aaa;

namespace Talrovel.Common.Partslist.Exportfilter
{
    public static class PartslistExportFilterFactory
    {
        public static PartsExportFilter[] GetExportFilter(
            TryGetLangTextHandler tryGetLangTextHandler,
            TryGetKurzTexteHandler tryGetKurzTexteHandler,
            GaebProgressHandler gaebProgressHandler,
            TryGetHerstellerNameHandler tryGetHerstellerNameHandler,
            System.Func<string, string> tryGetIghManufacturerNumber,
            System.Func<Material.Articles.Contract.Model.LanguageId> getLanguageId)
        {
            // getLanguageId is called once here, and its Value is used as a culture name. When no
            // callback is supplied, null is passed to the filters instead. A name that the
            // CultureInfo constructor does not recognise makes it throw.
            CultureInfo cultureInfo = getLanguageId != null ? new CultureInfo(getLanguageId().Value) : null;
                
            // Nine filters are built in total. Each call creates fresh instances, so settings such
            // as CompanyName are not shared between calls.
            PartsExportFilter[] formats = new PartsExportFilter[]
            {
                new GaebXml.GaebXmlExportFilterX81(tryGetLangTextHandler, gaebProgressHandler, tryGetHerstellerNameHandler, cultureInfo),
                new GaebXml.GaebXmlExportFilterX82(tryGetLangTextHandler, gaebProgressHandler, tryGetHerstellerNameHandler, cultureInfo),
                new Gaeb2000.Gaeb2000ExportFilterP81(tryGetLangTextHandler, cultureInfo),
                new Gaeb2000.Gaeb2000ExportFilterP82(tryGetLangTextHandler, cultureInfo),
                new Gaeb1990.Gaeb1990ExportFilterD81(tryGetLangTextHandler, gaebProgressHandler, cultureInfo),
                new Gaeb1990.Gaeb1990ExportFilterD82(tryGetLangTextHandler, gaebProgressHandler, cultureInfo),
                new Ugs.UgsExportFilter(tryGetLangTextHandler, tryGetKurzTexteHandler, gaebProgressHandler),
                new Csv.CsvExportFilter(tryGetLangTextHandler, gaebProgressHandler, tryGetKurzTexteHandler),
                new AaaExportFilter(gaebProgressHandler, tryGetIghManufacturerNumber, getLanguageId, cultureInfo),
            };

            // OrderBy with the default string comparer sorts by display name, which gives a stable
            // alphabetical list of formats.
            return formats.OrderBy(f => f.Name).ToArray();
        }
    }
}
