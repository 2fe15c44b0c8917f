/*
 * Exchanges product sequences with semicolon-separated CSV files picked through WinForms file
 * dialogs. Export turns each product's Datanorm link into a Produkt row with count 1 and unit
 * "Stck", takes the description from the material repository and writes the rows as UTF-8. Import
 * reads Produkt rows back into new enabled ProduktfolgeItem objects tagged with the given derivate
 * string and hands the whole array to the caller's callback.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Studio.ProduktFolgenEditor.Model.Csv;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using WinForms = System.Windows.Forms;

namespace Talrovel.Studio.ProduktFolgenEditor.Services
{
    class CsvDataExchangeService
    {
        internal static void ExportProduktfolgeAsCsv(Produktfolge produktfolge, IMaterialRepository materialRepository)
        {
            // A null produktfolge yields null records, which the check below reports as nothing to
            // export.
            var csvRecords = produktfolge?.Produkte.Select(p =>
            {
                // If the article is not found, both short texts are null and Bezeichnung ends up
                // as a single space.
                var article = materialRepository.TryGetArticle(p.DatanormLink.ToArticleLink());
                return new Produkt
                {
                    Anzahl = 1, Artikelnummer = p.DatanormLink.ArtikelId,
                    Hersteller = p.DatanormLink.HerstellerId, Bezeichnung = article?.ShortText1 + " " + article?.ShortText2, Einheit = "Stck"
                };
            }).ToArray();

            var saveFileDialog = new WinForms.SaveFileDialog
            {
                AddExtension = true, CheckFileExists = false, CheckPathExists = true, DefaultExt="csv",
                Title = "CSV-Datei speichern", Filter = "CSV-Dateien (*.csv)|*.csv"
            };

            // The dialog is created before this check but is only shown when at least one record
            // exists.
            if (csvRecords?.Any() != true)
            {
                WinForms.MessageBox.Show("Keine Artikel zum Exportieren.");
                return;
            }

            if (saveFileDialog.ShowDialog() == WinForms.DialogResult.OK)
            {
                // Import uses the same invariant culture and ';' delimiter.
                var config = new CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = ";" };

                using (var sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.UTF8))
                using (var csv = new CsvWriter(sw, config, false))
                {
                    csv.WriteRecords(csvRecords);
                }
            }
        }

        internal static void ImportProduktfolgeFromCsv(Action<ProduktfolgeItem[]> insertOrAppendArticles, string derivates)
        {
            var openFileDialog = new WinForms.OpenFileDialog
            {
                Title = "CSV-Datei öffnen",
                Filter = "CSV-Dateien (*.csv)|*.csv"
            };

            if (openFileDialog.ShowDialog() == WinForms.DialogResult.OK)
            {
                var config = new CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = ";" };

                using (var sr = new StreamReader(openFileDialog.FileName))
                using (var csv = new CsvReader(sr, config, false))
                {
                    // ToArray forces the lazily read records while the reader is still open;
                    // Bemerkung starts as an empty string.
                    var articles = csv.GetRecords<Produkt>().Select(p => new ProduktfolgeItem()
                    {
                        DatanormLink = new Common.Domaintypes.DatanormLink(p.Hersteller, p.Artikelnummer), Derivate = derivates, IsEnabled = true,
                        Bemerkung = ""
                    }).ToArray();
                    // Runs inside the using blocks, so the file stays open until the callback
                    // returns.
                    insertOrAppendArticles(articles);
                }
            }
        }
    }
}
