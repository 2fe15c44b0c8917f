/*
 * Writes a CSV listing each component in the trade component groups together with its product
 * series and articles. GetUserInput asks for the target file, and ExecuteNonInteractive then
 * builds and writes the lines. An optional second command argument names a manufacturer and
 * restricts the output to components whose series mix that manufacturer with others.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Products;
using Talrovel.Studio.Engine.CommandModel;
using Microsoft.Win32;

namespace Talrovel.Studio.InternalTools.Commands
{
    [CommandRegistration("ProduktfolgenReport")]
    internal class ProduktfolgenReportCommand : StudioCommand
    {
        private readonly IComponentRepository _bauteilRepository;
        private readonly IBauteilGruppenRepository _bauteilGruppenRepository;
        private readonly IProductData _productData;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// This is set by GetUserInput, which must have succeeded before ExecuteNonInteractive
        /// writes to the file.
        /// </summary>
        private string _filename;

        public ProduktfolgenReportCommand(
            IComponentRepository bauteilRepository,
            IBauteilGruppenRepository bauteilGruppenRepository,
            IProductData productData, IMaterialRepository materialRepository)
        {
            _bauteilRepository = bauteilRepository;
            _bauteilGruppenRepository = bauteilGruppenRepository;
            _productData = productData;
            _materialRepository = materialRepository;
        }

        public override void ExecuteNonInteractive()
        {
            var lines = new List<string>();
            lines.Add(
                "Bauteil ID;Bauteil Name;Produktfolgen Name;Hersteller;Artikel Nummer;Kurztext 1;Kurztext 2;Gewerke");

            foreach (var bauteilGruppenKeyValuePair in _bauteilGruppenRepository.GewerksBauteilGruppen)
            {
                // Flattens the component IDs of all groups in one trade, so a component listed in
                // several groups is written once for each listing.
                foreach (var bauteil in bauteilGruppenKeyValuePair.Value.SelectMany(g => g.BauteilIds))
                {
                    try
                    {
                        var component = _bauteilRepository.GetComponent(bauteil);
                        var komponentenProduktfolge = _productData.ProduktfolgenGruppenRepository
                            .GetProduktfolgenGruppe(component.Id.ToString());

                        // && binds tighter than ||. Without a manufacturer argument, every
                        // component is written. With one, for example "X", a component is written
                        // only if its products include both X and a manufacturer other than X.
                        if (CommandArgs.Length < 2 ||
                            komponentenProduktfolge.Produktfolgen
                                .SelectMany(pf => pf.Produkte)
                                .Any(p => p.DatanormLink.HerstellerId == CommandArgs[1]) &&
                            komponentenProduktfolge.Produktfolgen
                                .SelectMany(pf => pf.Produkte)
                                .Any(p => p.DatanormLink.HerstellerId != CommandArgs[1]))
                        {
                            foreach (var produktfolge in komponentenProduktfolge.Produktfolgen)
                            {
                                foreach (var artikel in produktfolge.Produkte)
                                {
                                    // The article lookup may yield null, which leaves both
                                    // short-text fields empty in the line.
                                    var article = _materialRepository.TryGetArticle(artikel.DatanormLink.ToArticleLink());
                                    lines.Add(
                                        $"{component.Id};{component.Name};{produktfolge.Name};{artikel.DatanormLink.HerstellerId};" +
                                        artikel.DatanormLink.ArtikelId + ";" + article?.ShortText1 + ";" + article?.ShortText2);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }
            }

            // The file is written in ISO-8859-1 (Latin-1) rather than UTF-8, so umlauts become
            // single bytes.
            File.WriteAllLines(_filename, lines, Encoding.GetEncoding("iso-8859-1"));
        }

        public override bool GetUserInput()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV-Datei (*.csv)|*.csv";
            saveFileDialog.Title = "Produktfolgenliste speichern";

            // ShowDialog returns a nullable bool, so a cancelled or closed dialog (false or null)
            // ends the command.
            if (saveFileDialog.ShowDialog() != true)
            {
                return false;
            }

            _filename = saveFileDialog.FileName;
            return true;
        }
    }
}
