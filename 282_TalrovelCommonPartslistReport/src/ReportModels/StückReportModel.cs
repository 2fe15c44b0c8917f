/*
 * Holds one part row for a parts-list report. The constructor copies text, quantity, cost,
 * grouping-order and image values into read-only properties, while Artikelnummer, Einzelpreis,
 * Gewerk and TeilstreckenNr read straight through to the wrapped Stück on every access. The Ebene
 * properties index into the GliederungsEbenen array. GliederungsEbenen and Position can still be
 * assigned after construction; Clone passes on every constructor value but neither of those two.
 */
using Talrovel.Common.Partslist.Model;
using IronSoftware.Drawing;

namespace Talrovel.Common.Partslist.Report.ReportModels
{
    public class StückReportModel : IGroupAble
    {
        private readonly AnyBitmap _herstellerLogo;
        private readonly AnyBitmap _produktBild;

        public StückReportModel(
            Stück stück,
            string hersteller,
            string langtext,
            string dimensionsText,
            string kurztext1,
            string kurztext2,
            string herstellerInfos,
            double menge,
            string mengenEinheit,
            decimal materialKosten,
            decimal gesamtMaterialKosten,
            int herstellerPriorität,
            string hauptWarengruppenOrder,
            string warengruppenOrder,
            string hauptWarengruppenBezeichnung,
            string warengruppenBezeichnung,
            string langTextOrder,
            string artikelOrder,
            AnyBitmap produktBild,
            AnyBitmap herstellerLogo)
        {
            Stück = stück;
            Hersteller = hersteller;
            Langtext = langtext;
            DimensionsText = dimensionsText;
            Kurztext1 = kurztext1;
            Kurztext2 = kurztext2;
            HerstellerInfos = herstellerInfos;
            Menge = menge;
            MengenEinheit = mengenEinheit;
            MaterialKosten = materialKosten;
            GesamtMaterialKosten = gesamtMaterialKosten;
            HerstellerPriorität = herstellerPriorität;
            HauptWarengruppenOrder = hauptWarengruppenOrder;
            WarengruppenOrder = warengruppenOrder;
            HauptWarengruppenBezeichnung = hauptWarengruppenBezeichnung;
            WarengruppenBezeichnung = warengruppenBezeichnung;
            LangtextOrder = langTextOrder;
            ArtikelOrder = artikelOrder;
            _produktBild = produktBild;
            _herstellerLogo = herstellerLogo;
        }

        /// <summary>
        /// Leaves every property at its default, so Stück and GliederungsEbenen are null until
        /// something in the assembly fills them.
        /// </summary>
        internal StückReportModel() { }

        #region properties
        /// <summary>
        /// Alias for Menge with no conversion.
        /// </summary>
        public double AnzahlGesamt => Menge;
        public string Artikelnummer => Stück.DatanormLink.ArtikelId;
        public string ArtikelOrder { get; }
        public string DimensionsText { get; }
        /// <summary>
        /// GliederungsEbenen must be assigned before any Ebene property is read, because each one
        /// reads its Length. Index 0 feeds Ebene1 and index 4 feeds Ebene5. With two levels, Ebene1
        /// and Ebene2 return the Ids of elements 0 and 1, and Ebene3 to Ebene5 return an empty
        /// string. Levels 4 and 5 expose no Langtext.
        /// </summary>
        public string Ebene1 => GliederungsEbenen.Length == 0 ? string.Empty : GliederungsEbenen[0].Id;
        public string Ebene1DisplayText => GliederungsEbenen.Length == 0 ? string.Empty : GliederungsEbenen[0].DisplayName;
        public string Ebene1Langtext => GliederungsEbenen.Length == 0 ? string.Empty : GliederungsEbenen[0].Langtext;
        public string Ebene2 => GliederungsEbenen.Length <= 1 ? string.Empty : GliederungsEbenen[1].Id;
        public string Ebene2DisplayText => GliederungsEbenen.Length <= 1 ? string.Empty : GliederungsEbenen[1].DisplayName;
        public string Ebene2Langtext => GliederungsEbenen.Length <= 1 ? string.Empty : GliederungsEbenen[1].Langtext;
        public string Ebene3 => GliederungsEbenen.Length <= 2 ? string.Empty : GliederungsEbenen[2].Id;
        public string Ebene3DisplayText => GliederungsEbenen.Length <= 2 ? string.Empty : GliederungsEbenen[2].DisplayName;
        public string Ebene3Langtext => GliederungsEbenen.Length <= 2 ? string.Empty : GliederungsEbenen[2].Langtext;
        public string Ebene4 => GliederungsEbenen.Length <= 3 ? string.Empty : GliederungsEbenen[3].Id;
        public string Ebene4DisplayText => GliederungsEbenen.Length <= 3 ? string.Empty : GliederungsEbenen[3].DisplayName;
        public string Ebene5 => GliederungsEbenen.Length <= 4 ? string.Empty : GliederungsEbenen[4].Id;
        public string Ebene5DisplayText => GliederungsEbenen.Length <= 4 ? string.Empty : GliederungsEbenen[4].DisplayName;
        public decimal Einzelpreis => Stück.Einzelpreis;
        public decimal GesamtMaterialKosten { get; }
        public string Gewerk => Stück.Gewerk;
        /// <summary>
        /// Settable so the outline levels can be attached after construction, ordered from the top
        /// level down.
        /// </summary>
        public GliederungsEbene[] GliederungsEbenen { get; set; }
        public string HauptWarengruppenBezeichnung { get; }
        public string HauptWarengruppenOrder { get; }
        public string Hersteller { get; }
        public string HerstellerInfos { get; }
        /// <summary>
        /// Returns the logo passed to the constructor, or null when none was given.
        /// </summary>
        public AnyBitmap HerstellerLogo => _herstellerLogo is object ? _herstellerLogo : null;
        public int HerstellerPriorität { get; }
        public string Kurztext1 { get; }
        public string Kurztext2 { get; }
        public string Langtext { get; }
        public string LangtextOrder { get; }
        public decimal MaterialKosten { get; }
        public double Menge { get; }
        public string MengenEinheit { get; }
        /// <summary>
        /// Only code in this assembly can assign it.
        /// </summary>
        public string Position { get; internal set; }
        public AnyBitmap ProduktBild => _produktBild is object ? _produktBild : null;
        public Stück Stück { get; }

        public int TeilstreckenNr
        {
            get
            {
                // The TryParse result is ignored. A missing or non-integer "TS.Nr" value leaves
                // tsVersId at 0: "12" yields 12, while "abc" yields 0.
                int.TryParse(Stück.TryGetProperty("TS.Nr"), out int tsVersId);
                return tsVersId;
            }
        }

        public string WarengruppenBezeichnung { get; }
        public string WarengruppenOrder { get; }
        #endregion

        #region member
        /// <summary>
        /// The new instance shares the same Stück and bitmap references rather than copies of them.
        /// Position and GliederungsEbenen are not passed on, so both are null on the clone until
        /// set again.
        /// </summary>
        public StückReportModel Clone()
        {
            return new StückReportModel(Stück, Hersteller, Langtext, DimensionsText, Kurztext1, Kurztext2, HerstellerInfos, Menge, MengenEinheit, MaterialKosten, GesamtMaterialKosten, HerstellerPriorität, HauptWarengruppenOrder, WarengruppenOrder, HauptWarengruppenBezeichnung, WarengruppenBezeichnung, LangtextOrder, ArtikelOrder, _produktBild, _herstellerLogo);
        }
        #endregion
    }
}
