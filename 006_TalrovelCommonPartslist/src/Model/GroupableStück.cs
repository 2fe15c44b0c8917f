/*
 * A report row built around a Stück. It carries ready-made product texts, manufacturer data,
 * prices, sort keys and images supplied by the caller. The outline levels (GliederungsEbenen) and
 * Position are set after construction, and the Ebene columns read from the level array. Some
 * values come live from the wrapped Stück: Artikelnummer, Einzelpreis, Gewerk and TeilstreckenNr.
 * The others are fixed at construction.
 */
using IronSoftware.Drawing;

namespace Talrovel.Common.Partslist.Model
{
    public class GroupableStück : IGroupAble
    {
        /// <summary>
        /// The images are kept privately and exposed only through read-only properties.
        /// </summary>
        private readonly AnyBitmap _herstellerLogo;
        private readonly AnyBitmap _produktBild;

        public GroupableStück(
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
            AnyBitmap herstellerLogo,
            string discountGroup)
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
            DiscountGroup = discountGroup;
            // Rows without a discount group get "zzzz" as their sort key, so an alphabetical sort
            // puts them after typical group keys. DiscountGroup itself still shows the original
            // empty or null value.
            DiscountGroupOrder = !string.IsNullOrEmpty(discountGroup) ? discountGroup : "zzzz";
        }

        /// <summary>
        /// Leaves every property at its default, including a null Stück and a null
        /// GliederungsEbenen.
        /// </summary>
        internal GroupableStück()
        {
        }

        /// <summary>
        /// Always the same value as Menge.
        /// </summary>
        public double AnzahlGesamt => Menge;

        /// <summary>
        /// Requires the wrapped Stück to have a DatanormLink.
        /// </summary>
        public string Artikelnummer => Stück.DatanormLink.ArtikelId;

        public string ArtikelOrder { get; }

        public string DimensionsText { get; }

        /// <summary>
        /// The Ebene columns require GliederungsEbenen to be set and give an empty string for
        /// levels the row lacks. With two levels, Ebene2 returns the second Id and Ebene3 returns
        /// "".
        /// </summary>
        public string Ebene1 => GliederungsEbenen.Length > 0 ? GliederungsEbenen[0].Id : string.Empty;

        public string Ebene1DisplayText => GliederungsEbenen.Length > 0 ? GliederungsEbenen[0].DisplayName : string.Empty;

        public string Ebene1Langtext => GliederungsEbenen.Length > 0 ? GliederungsEbenen[0].Langtext : string.Empty;

        public string Ebene2 => GliederungsEbenen.Length > 1 ? GliederungsEbenen[1].Id : string.Empty;

        public string Ebene2DisplayText => GliederungsEbenen.Length > 1 ? GliederungsEbenen[1].DisplayName : string.Empty;

        public string Ebene2Langtext => GliederungsEbenen.Length > 1 ? GliederungsEbenen[1].Langtext : string.Empty;

        public string Ebene3 => GliederungsEbenen.Length > 2 ? GliederungsEbenen[2].Id : string.Empty;

        public string Ebene3DisplayText => GliederungsEbenen.Length > 2 ? GliederungsEbenen[2].DisplayName : string.Empty;

        public string Ebene3Langtext => GliederungsEbenen.Length > 2 ? GliederungsEbenen[2].Langtext : string.Empty;

        public string Ebene4 => GliederungsEbenen.Length > 3 ? GliederungsEbenen[3].Id : string.Empty;

        public string Ebene4DisplayText => GliederungsEbenen.Length > 3 ? GliederungsEbenen[3].DisplayName : string.Empty;

        /// <summary>
        /// Levels four and five expose only Id and display name; long texts exist only for the
        /// first three.
        /// </summary>
        public string Ebene5 => GliederungsEbenen.Length > 4 ? GliederungsEbenen[4].Id : string.Empty;

        public string Ebene5DisplayText => GliederungsEbenen.Length > 4 ? GliederungsEbenen[4].DisplayName : string.Empty;

        /// <summary>
        /// Read from the Stück every time, independent of the MaterialKosten values passed to the
        /// constructor.
        /// </summary>
        public decimal Einzelpreis => Stück.Einzelpreis;

        public decimal GesamtMaterialKosten { get; }

        public string Gewerk => Stück.Gewerk;

        public GliederungsEbene[] GliederungsEbenen { get; set; }

        public string HauptWarengruppenBezeichnung { get; }

        public string HauptWarengruppenOrder { get; }

        public string Hersteller { get; }

        public string HerstellerInfos { get; }

        public string DiscountGroup { get; }

        public string DiscountGroupOrder { get; }

        /// <summary>
        /// The null-coalescing to null changes nothing, so the stored logo, or null, is returned.
        /// </summary>
        public AnyBitmap HerstellerLogo => _herstellerLogo ?? null;

        public int HerstellerPriorität { get; }

        public string Kurztext1 { get; }

        public string Kurztext2 { get; }

        public string Langtext { get; }

        public string LangtextOrder { get; }

        public decimal MaterialKosten { get; }

        public double Menge { get; }

        public string MengenEinheit { get; }

        /// <summary>
        /// Set by whoever numbers the rows. Clone does not carry it over.
        /// </summary>
        public string Position { get; set; }

        public AnyBitmap ProduktBild => _produktBild ?? null;

        public Stück Stück { get; }

        /// <summary>
        /// Parses the "TS.Nr" property as an integer and returns 0 when it is missing or not
        /// numeric. For example, "12" gives 12 and "12a" gives 0.
        /// </summary>
        public int TeilstreckenNr => int.TryParse(Stück.TryGetProperty("TS.Nr"), out var teilstreckenNr) ? teilstreckenNr : 0;

        public string WarengruppenBezeichnung { get; }

        public string WarengruppenOrder { get; }

        /// <summary>
        /// The copy shares the same Stück and bitmap instances. GliederungsEbenen and Position are
        /// not carried over and must be set again on the clone.
        /// </summary>
        public GroupableStück Clone()
        {
            return new GroupableStück(
                Stück,
                Hersteller,
                Langtext,
                DimensionsText,
                Kurztext1,
                Kurztext2,
                HerstellerInfos,
                Menge,
                MengenEinheit,
                MaterialKosten,
                GesamtMaterialKosten,
                HerstellerPriorität,
                HauptWarengruppenOrder,
                WarengruppenOrder,
                HauptWarengruppenBezeichnung,
                WarengruppenBezeichnung,
                LangtextOrder,
                ArtikelOrder,
                _produktBild,
                _herstellerLogo,
                DiscountGroup);
        }
    }
}
