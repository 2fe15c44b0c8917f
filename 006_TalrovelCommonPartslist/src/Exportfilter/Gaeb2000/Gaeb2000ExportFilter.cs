/*
 * Writes the parts list as a GAEB 2000 text file, built line by line in _zeilen. CreateStream
 * writes the GAEB, GAEBInfo, Vergabe, LV and LVInfo headers, lets the base class's ExportStück
 * drive the three level overrides for every piece, closes the remaining levels and outer objects,
 * and encodes the lines as code page 1252. Levels above a piece's last level become LVBereich
 * sections, and the last level becomes a Position from the subclass. Ordinal numbers come from the
 * per-level counters in _gliederungsEbenenStatus.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Exportfilter.Gaeb2000
{
    /// <summary>
    /// Schreibt die Stückliste als GAEB-2000-Leistungsverzeichnis: je Gliederungsebene ein LV-Bereich, je Stück eine Position.
    /// </summary>
    public abstract class Gaeb2000ExportFilter : PartsExportFilter
    {
        /// <summary>
        /// A new list is created by every CreateStream call. The level overrides append to it, so
        /// they only work during that call.
        /// </summary>
        private List<string> _zeilen;
        /// <summary>
        /// Holds one status per level. Its AnzahlItems is the running number of the current section
        /// or position on that level.
        /// </summary>
        private GliederungsEbenenStatus[] _gliederungsEbenenStatus;

        protected Gaeb2000ExportFilter(string name, string fileExtension, TryGetLangTextHandler tryGetLangTextHandler) : base(name, fileExtension, tryGetLangTextHandler)
        {
        }

        protected abstract string Datenaustauschphase { get; }

        /// <summary>
        /// P81 creates a position without prices; P82 creates one with EP and GB filled.
        /// </summary>
        protected abstract Position CreatePosition(string oz, IGroupAble stück);

        public override MemoryStream CreateStream(GaebExportDaten exportDaten)
        {
            _zeilen = new List<string>();
            _gliederungsEbenenStatus = CreateGliederungsEbenenStatus<GliederungsEbenenStatus>(exportDaten).ToArray();

            _zeilen.Add("#begin[GAEB]");
            _zeilen.Add("#begin[GAEBInfo]");
            AddElement("Version", "1.2");
            // The invariant culture keeps the dots in the date, whatever the user's culture.
            AddElement("Datum", exportDaten.Erstellungsdatum.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
            AddElement("Programmsystem", CompanyName);
            AddElement("Programmname", ProductName);
            _zeilen.Add("#end[GAEBInfo]");
            _zeilen.Add("#begin[Vergabe]");
            AddElement("DP", Datenaustauschphase);
            _zeilen.Add("#begin[LV]");
            _zeilen.Add("#begin[LVInfo]");
            // AddElement drops empty values, so a missing project name or currency leaves its line
            // out.
            AddElement("Bezeichnung", exportDaten.Projektbezeichnung);
            AddElement("Waehrung", exportDaten.WaehrungKurz);
            _zeilen.Add("#end[LVInfo]");

            IGroupAble vorgänger = null;
            foreach (var stück in exportDaten.Stücke)
            {
                ExportStück(stück, vorgänger);
                vorgänger = stück;
            }
            BeendeEbenenVonLetztemStück(vorgänger);

            // Closes the objects in reverse order of their openings above: LV, then Vergabe, then
            // GAEB.
            _zeilen.Add("#end[LV]");
            _zeilen.Add("#end[Vergabe]");
            _zeilen.Add("#end[GAEB]");

            return CreateZeilenStream(_zeilen, Encoding.GetEncoding(1252));
        }

        public override void Save(GaebExportDaten exportDaten, string fileName)
        {
            using (MemoryStream memoryStream = CreateStream(exportDaten))
            {
                File.WriteAllBytes(fileName, memoryStream.ToArray());
            }
        }

        protected override void BeginneEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            // Restarts numbering on this level, so the first section or position under a new
            // parent gets number 1.
            _gliederungsEbenenStatus[indexGliederungsEbene].AnzahlItems = 0;
        }

        protected override void ExportEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            var status = _gliederungsEbenenStatus[indexGliederungsEbene];
            // Levels before the piece's last level are sections; the last level is the piece
            // itself.
            if (indexGliederungsEbene < indexLetzteEbeneVonStück)
            {
                // Ein neuer LV-Bereich schließt den vorigen derselben Ebene.
                if (status.AnzahlItems > 0)
                {
                    _zeilen.Add("#end[LVBereich]");
                }

                // The counter is raised before GetOz runs, so the new section carries its own
                // number.
                status.AnzahlItems++;
                _zeilen.Add("#begin[LVBereich]");
                AddElement("OZ", GetOz(indexGliederungsEbene));
                AddElement("Bezeichnung", stück.GliederungsEbenen[indexGliederungsEbene].DisplayName);
            }
            else
            {
                status.AnzahlItems++;
                var position = CreatePosition(GetOz(indexGliederungsEbene), stück);
                // The quantity has three fixed decimals and a point: 2.5 gives "2.500".
                position.Menge = stück.AnzahlGesamt.ToString("0.000", CultureInfo.InvariantCulture);
                position.ME = KonvertiereMengenEinheit(stück.Stück.MengenEinheit);
                // Langtext is null when there is no handler or the handler finds no text.
                position.Beschreibung.Langtext = TryGetLangTextHandler?.Invoke(stück.Stück.DatanormLink);
                _zeilen.AddRange(position.GetObjektText());
            }
        }

        protected override void BeendeEbene(IGroupAble stück, int indexGliederungsEbene, int indexLetzteEbeneVonStück)
        {
            if (indexGliederungsEbene < indexLetzteEbeneVonStück)
            {
                // Only section levels are closed here; a position needs no end tag at this point.
                _zeilen.Add("#end[LVBereich]");
            }
        }

        /// <summary>
        /// Concatenates the zero-padded counters of every level up to the given one. With counters
        /// 2, 3 and 1 and digit counts 2, 2 and 4, the result is "02" + "03" + "0001" = "02030001".
        /// A counter wider than its digit count is written in full, which makes the number longer.
        /// </summary>
        private string GetOz(int indexGliederungsEbene)
        {
            var oz = string.Empty;
            for (var i = 0; i <= indexGliederungsEbene; i++)
            {
                var status = _gliederungsEbenenStatus[i];
                oz += status.AnzahlItems.ToString($"D{status.ZiffernAnzahlEbenenZähler:D}");
            }

            return oz;
        }

        private void AddElement(string name, string wert)
        {
            // Null and empty values write nothing.
            if (!string.IsNullOrEmpty(wert))
            {
                _zeilen.Add($"[{name}]{wert}[end]");
            }
        }
    }

    public class Gaeb2000ExportFilterP81 : Gaeb2000ExportFilter
    {
        public Gaeb2000ExportFilterP81(TryGetLangTextHandler tryGetLangTextHandler, CultureInfo cultureInfo = null) : base(Properties.ResourceUtils.LoadString("GaebFilter_GAEB_2000_ohne_Preis", cultureInfo), ".p81", tryGetLangTextHandler)
        {
        }

        protected override string Datenaustauschphase => "81";

        protected override Position CreatePosition(string oz, IGroupAble stück)
        {
            // P81 hat keine Preise
            return new PositionP81(oz, stück.Stück.ArtikelBezeichnung);
        }
    }

    public class Gaeb2000ExportFilterP82 : Gaeb2000ExportFilter
    {
        public Gaeb2000ExportFilterP82(TryGetLangTextHandler tryGetLangTextHandler, CultureInfo cultureInfo = null) : base(Properties.ResourceUtils.LoadString("GaebFilter_GAEB_2000_mit_Preis", cultureInfo), ".p82", tryGetLangTextHandler)
        {
        }

        protected override string Datenaustauschphase => "82";

        protected override Position CreatePosition(string oz, IGroupAble stück)
        {
            // Prices have two decimals and a point: 12.5 gives "12.50".
            return new PositionP82(oz, stück.Stück.ArtikelBezeichnung)
            {
                EP = stück.Stück.Einzelpreis.ToString("0.00", CultureInfo.InvariantCulture),
                GB = stück.Stück.GesamtPreis.ToString("0.00", CultureInfo.InvariantCulture),
            };
        }
    }
}
