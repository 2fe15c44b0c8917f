/*
 * Builds the GAEB export filters once, lets the user pick a target file and format in a save
 * dialog, and then writes the export through the chosen filter. The filters get callbacks that
 * read long texts with dimensions, both short texts, manufacturer names and IGH ids from the
 * repositories, plus a fixed language id. SaveGaebExport needs ShowExportDialog to have returned
 * true first, because only that call sets the selected filter and the file name.
 */
using System.Linq;
using System.Threading;
using System.Windows;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Partslist.Exportfilter;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.UI.Properties;
using Talrovel.Material.Articles.Contract.Model;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace Talrovel.Core.Partslist.UI.Services
{
    public class ExportGaebService
    {
        private readonly PartsExportFilter[] _exportFilters;
        private string _fullFileName;
        private PartsExportFilter _selectedFilter;
        public ExportGaebService(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, GaebProgressHandler gaebProgressHandler)
        {
            // The UI language is read once, here, and the lambda passed below returns this
            // captured value on every later call.
            var languageId = new LanguageId(Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
            _exportFilters = PartslistExportFilterFactory.GetExportFilter(link => GetLongTextAndDimensions(link, materialRepository), (DatanormLink datanormLink, out string kurzText2) => TryGetKurzTexte(materialRepository, datanormLink, out kurzText2), gaebProgressHandler, herstellerId => manufacturerRepository.TryGetManufacturer(herstellerId)?.Name, manufacturer => TryGetIghManufacturerId(manufacturerRepository, manufacturer), () => languageId).ToArray();
        }

        private string TryGetIghManufacturerId(IManufacturerRepository manufacturerRepository, string manufacturer)
        {
            var manufacturerId = new ManufacturerId(manufacturer);
            var iGHId = manufacturerRepository.TryGetManufacturer(manufacturerId)?.IghId;
            // An empty IGH id becomes null, so callers get either null or a non-empty id.
            return string.IsNullOrEmpty(iGHId) ? null : iGHId;
        }

        private string GetLongTextAndDimensions(DatanormLink link, IMaterialRepository materialRepository)
        {
            var article = materialRepository.TryGetArticle(link.ToArticleLink());
            var langtext = article?.LongText ?? "";
            var dimensionen = article?.DimensionText ?? "";
            // A missing article gives an empty string, and dimensions are added after a blank line
            // only when present: long text A with dimensions B gives A, two newlines, then B.
            return dimensionen == "" ? langtext : langtext + "\n\n" + dimensionen;
        }

        private string TryGetKurzTexte(IMaterialRepository materialRepository, DatanormLink datanormLink, out string kurzText2)
        {
            var article = materialRepository.TryGetArticle(datanormLink.ToArticleLink());
            if (article != null)
            {
                kurzText2 = article.ShortText2;
                return article.ShortText1;
            }

            kurzText2 = null;
            return null;
        }

        public bool ShowExportDialog(string defaultExportDirectory)
        {
            // SaveFileDialog filter indices start at 1, so the zero-based position of the .x81
            // filter is shifted by one. With filters ordered .x83, .x81 this gives 2, and with no
            // .x81 filter the -1 from FindIndex gives 0.
            var defaultFilterIndex = _exportFilters.ToList().FindIndex(f => f.FileExtension == ".x81") + 1;
            var filter = string.Join("|", _exportFilters.Select(t => t.Name + "|*" + t.FileExtension));
            var exportDialog = new SaveFileDialog
            {
                Title = Resources.MaterialEditor_Export_GAEB_UGS,
                InitialDirectory = defaultExportDirectory,
                Filter = filter,
                FilterIndex = defaultFilterIndex
            };
            if (exportDialog.ShowDialog() != true)
            {
                return false;
            }

            // Maps the 1-based index chosen in the dialog back to a position in the filter array.
            _selectedFilter = _exportFilters[exportDialog.FilterIndex - 1];
            _fullFileName = exportDialog.FileName;
            return true;
        }

        public string SaveGaebExport(GaebExportDaten gaebExportDaten, string companyName, string productName)
        {
            // The names are set on the selected filter object itself, so they stay on it for any
            // later save.
            _selectedFilter.CompanyName = companyName;
            _selectedFilter.ProductName = productName;
            _selectedFilter.Save(gaebExportDaten, _fullFileName);

            return _fullFileName;
        }
    }
}
