/*
 * Writes the parts list as semicolon-separated text for wholesale: a header line
 * "AAA;language;project name", then one line per piece. Each piece line holds the manufacturer
 * number looked up through the injected delegate, the article number, the total quantity and the
 * converted unit. Progress is reported once before the loop, with the piece count as maximum, and
 * again after each piece. The lines go to the base class's CreateZeilenStream as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Material.Articles.Contract.Model;

namespace Talrovel.Common.Partslist.Exportfilter.Aaa
{
    /// <summary>
    /// Schreibt die Stückliste als Artikelliste für den Großhandel: eine Kopfzeile mit der Sprache, dann je Stück
    /// IGH-Herstellernummer, Artikelnummer, Menge und Einheit, durch Semikolon getrennt.
    /// </summary>
    public class AaaExportFilter : PartsExportFilter
    {
        private const string Separator = ";";
        private readonly GaebProgressHandler _gaebProgressHandler;
        /// <summary>
        /// The delegate may be null or may return null; either case leaves the first field of a
        /// piece line empty.
        /// </summary>
        private readonly Func<string, string> _tryGetIghManufacturerNumber;
        private readonly Func<LanguageId> _getLanguageId;

        public AaaExportFilter(GaebProgressHandler gaebProgressHandler, Func<string, string> tryGetIghManufacturerNumber, Func<LanguageId> getLanguageId, CultureInfo cultureInfo = null)
            : base(Properties.ResourceUtils.LoadString("GaebFilter_AAA", cultureInfo), ".aaa", null)
        {
            _gaebProgressHandler = gaebProgressHandler;
            _tryGetIghManufacturerNumber = tryGetIghManufacturerNumber;
            _getLanguageId = getLanguageId;
        }

        public override MemoryStream CreateStream(GaebExportDaten exportDaten)
        {
            var progressMessage = Properties.Resources.GaebExport_Progress_Export;
            int progressValue = 0;
            _gaebProgressHandler?.Invoke(progressMessage, progressValue, exportDaten.Stücke.Count());

            // Without a language delegate, LanguageId.Default is used.
            var sprache = (_getLanguageId?.Invoke() ?? LanguageId.Default).Value;
            var zeilen = new List<string> { string.Join(Separator, "AAA", sprache, exportDaten.Projektbezeichnung) };
            foreach (var stück in exportDaten.Stücke)
            {
                var link = stück.Stück.DatanormLink;
                // The quantity has at most three decimals and a point whatever the user's culture:
                // 2.5 gives "2.5" and 4 gives "4".
                zeilen.Add(string.Join(Separator,
                    _tryGetIghManufacturerNumber?.Invoke(link.HerstellerId) ?? string.Empty,
                    link.ArtikelId,
                    stück.AnzahlGesamt.ToString("0.###", CultureInfo.InvariantCulture),
                    KonvertiereMengenEinheit(stück.Stück.MengenEinheit)));
                progressValue++;
                _gaebProgressHandler?.Invoke(progressMessage, progressValue, 0);
            }

            // UTF8Encoding(true) asks for a byte order mark.
            return CreateZeilenStream(zeilen, new UTF8Encoding(true));
        }

        public override void Save(GaebExportDaten exportDaten, string fileName)
        {
            using (MemoryStream memoryStream = CreateStream(exportDaten))
            {
                File.WriteAllBytes(fileName, memoryStream.ToArray());
            }
        }
    }
}
