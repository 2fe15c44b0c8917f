/*
 * Exports every enabled product of each product sequence in each sequence group as one
 * semicolon-separated CSV row. The row is enriched with article data looked up through the
 * Datanorm link. GetUserInput builds the header and all rows in memory, then asks for a target
 * file through a save dialog and writes UTF-8 only if the user confirms.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Products;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Core.Datanorm.Contracts;
using System.Text;
using System.IO;
using Microsoft.Win32;

namespace Talrovel.Studio.SymbolReport.Commands
{
    [CommandRegistration(nameof(ExportProduktfolgenToCsv), Hidden = true)]
    public class ExportProduktfolgenToCsv : StudioCommand
    {
        private readonly IProductData _productData;
        private readonly IDatanormRepository _datanormRepository;

        public ExportProduktfolgenToCsv(IProductData productData, IDatanormRepository datanormRepository)
        {
            _productData = productData;
            _datanormRepository = datanormRepository;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            var csvLines = new List<string>() { "ProduktfogenGruppenId;ProduktFolgeId;ProduktFolgeName;ProduktIndex;Hersteller;ArtikelNummer;Kurztext1;Kurztext2;Mengeneinheit;Preis" };

            foreach (var gr in _productData.ProduktfolgenGruppenRepository.ProduktfolgenGruppen)
            {
                foreach (var folge in gr.Produktfolgen)
                {
                    // The index counts only enabled products and restarts at 1 for each sequence,
                    // so products that are enabled, disabled, enabled get 1 and 2.
                    var i = 0;
                    foreach (var p in folge.Produkte.Where(p => p.IsEnabled))
                    {
                        i++;
                        var sb = new List<string>();
                        var art = _datanormRepository.TryGetArtikel(p.DatanormLink);

                        sb.Add(gr.Id);
                        sb.Add(folge.Id);
                        sb.Add(folge.Name);
                        sb.Add(i.ToString());
                        sb.Add(p.DatanormLink.HerstellerId);
                        sb.Add(p.DatanormLink.ArtikelId);

                        // Without a matching article the four text and price columns are left out
                        // entirely, so such rows have six fields instead of ten.
                        if (art != null)
                        {
                            sb.Add(art.Kurztext1);
                            sb.Add(art.Kurztext2);
                            sb.Add(art.Mengeneinheit);
                            sb.Add(art.Preis.ToString());
                        }

                        // Each field is escaped first, and string.Join writes a null field as an
                        // empty string.
                        var line = string.Join(";", sb.Select(CsvField));

                        csvLines.Add(line);
                    }
                }

            }

            var saveDlg = new SaveFileDialog()
            {
                Filter = "CSV Datei (*.csv)|*.csv",
                Title = "CSV-DAtei speichern"
            };

            // ShowDialog returns a nullable bool, so both false and null count as cancel and the
            // rows already built are dropped.
            var result = saveDlg.ShowDialog();

            if (result == true)
            {
                File.WriteAllLines(saveDlg.FileName, csvLines, Encoding.UTF8);
            }

            // Returns true whether or not a file was written.
            return true;
        }

        /// <summary>
        /// Wraps a field in quotes when it holds a separator, quote or line break, doubling inner
        /// quotes, so a"b;c becomes "a""b;c".
        /// </summary>
        private static string CsvField(string value)
        {
            if (value == null)
                return value;
            if (value.Contains(";") || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }
    }
}
