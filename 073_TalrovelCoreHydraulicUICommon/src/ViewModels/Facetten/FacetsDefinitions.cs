/*
 * Static tables of search facets. Each list says which properties of a component can be filtered
 * on, giving for each a path expression, a label and a typed facet kind (string, int or double).
 * Facets maps an integer key to one of these lists, so callers can pick the facet set for a
 * category by number. FacetsWithoutTechnicalData stands apart and has no key in that map. Every
 * list and facet object is created once during type initialization and shared by all readers, so
 * the lists are shared state rather than per-view copies.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Facetten
{
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Utils.FacetedSearch.Facets;
    using System.Collections.Generic;
    using Properties;
    using System;

    /// <summary>
    /// Static fields are initialized in declaration order, and this class depends on that. Every
    /// list field must be assigned before Facets, the last field, reads it. Moving Facets above any
    /// list would store null under that list's key.
    /// </summary>
    public static class FacetsDefinitions
    {
        /// <summary>
        /// The smallest set, holding only the manufacturer facet; it has no integer key in Facets,
        /// so callers reach it only through this field. The field is readonly but the List behind
        /// it is mutable. Readonly protects only the field reference, so an Add or Remove here
        /// changes the list for every caller.
        /// </summary>
        public static readonly IList<FacetBase> FacetsWithoutTechnicalData = new List<FacetBase>
        {
            new StringFacet
            {
                // Expression is a dotted path, here the HerstellerId of the DatanormLink property.
                // Every list in this class has a facet on this path, and it comes first in all of
                // them except Blatt04Facets. Every facet in the class sets CollapsedCount to 5.
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// The closing IntFacet takes both its expression and its display name from the same
        /// resource string, so the path it filters on is whatever text that resource holds.
        /// Blatt02, Blatt17 and Blatt35 use the same pattern, and Blatt04 uses it with the literal
        /// label "DN".
        /// </summary>
        public static readonly IList<FacetBase> Blatt29Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Formteil",
                DisplayName = "Formteil",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Rohrsystem",
                DisplayName = "Rohrsystem",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "EinsatzBereicheAsString",
                DisplayName = "Einsatzbereiche",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "EinzelwiderstandsKurzzeichenAsString",
                DisplayName = "Einzelwiderstandskurzzeichen",
                CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite, DisplayName = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Several facets here use literal German text for DisplayName instead of a Resources
        /// entry, so those labels stay the same whatever resource culture is active. The
        /// GehäuseBauform facet is what sets this list apart from Blatt17Facets.
        /// </summary>
        public static readonly IList<FacetBase> Blatt02Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "ArmaturenArt",
                DisplayName = "Armaturenart",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "ArmaturenTyp",
                DisplayName = "Armaturentyp",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "GehäuseBauform",
                DisplayName = "Bauform",
                CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite, DisplayName = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Blatt04Facets and Blatt1001Facets are the only lists that set OrderByHitList to true,
        /// and they set it on every facet they hold; all other facets leave it at its default. This
        /// is also the only list that puts another facet ahead of the manufacturer facet. Apart
        /// from the DatanormLink path, it is the only list with two-level paths, both under
        /// Anschluss.
        /// </summary>
        public static readonly IList<FacetBase> Blatt04Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "AvailablePumpOperatingModesAsString", DisplayName = "Regelungsart",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Serie", DisplayName = "Modellserie",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "BauartAsString", DisplayName = "Bauart",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = "Pumpenanzahl", DisplayName = "Pumpenanzahl",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite, DisplayName = "DN",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "NominalerDruck", DisplayName = "PN",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Voltage", DisplayName = "Versorgungspannung",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Anschluss.VerbindungsArt", DisplayName = "Anschlussart",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Anschluss.AnschlussFormKennungAsString", DisplayName = "Anschlussform",
                OrderByHitList = true, CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Holds the same five facets as Blatt02Facets without the GehäuseBauform facet. The facets
        /// are separate instances, so changing a facet object in one list does not affect the
        /// other.
        /// </summary>
        public static readonly IList<FacetBase> Blatt17Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "ArmaturenArt",
                DisplayName = "Armaturenart",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "ArmaturenTyp",
                DisplayName = "Armaturentyp",
                CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite, DisplayName = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Blatt20, Blatt1000, Blatt44, Blatt45, Blatt32 and Blatt38 each hold the same two facets,
        /// manufacturer and product name. Each list creates its own facet objects, so any one of
        /// them can be extended or edited without touching the others.
        /// </summary>
        public static readonly IList<FacetBase> Blatt20Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Keyed as 1000 in Facets, apart from the small keys; its contents match Blatt20Facets.
        /// </summary>
        public static readonly IList<FacetBase> Blatt1000Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// A subset of Blatt04Facets: manufacturer, series, pump count and voltage. As in that
        /// list, each facet sets OrderByHitList, so the two lists behave alike on the facets they
        /// share.
        /// </summary>
        public static readonly IList<FacetBase> Blatt1001Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Serie", DisplayName = "Modellserie",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = "Pumpenanzahl", DisplayName = "Pumpenanzahl",
                OrderByHitList = true, CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Voltage", DisplayName = "Versorgungspannung",
                OrderByHitList = true, CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Another manufacturer-and-product pair, reached through key 44 in Facets.
        /// </summary>
        public static readonly IList<FacetBase> Blatt44Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
        };


        /// <summary>
        /// The last facet here converts each raw value before it is shown. Its converter casts the
        /// value to Volumenstrom and formats it with GetGlobalDisplayStringInLs, so a value of any
        /// other type makes the cast throw. It is the only string facet in this class whose value
        /// is not a plain string-named property and needs such a formatter.
        /// </summary>
        public static readonly IList<FacetBase> Blatt40Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "NenngrößeNs",
                DisplayName = "Nenngröße NS",
                CollapsedCount = 5,
                Converter = vs => DisplayStringExtensionMethods.GetGlobalDisplayStringInLs((Volumenstrom) vs),
            },
        };

        /// <summary>
        /// Same two facets as Blatt44Facets, reached through key 45.
        /// </summary>
        public static readonly IList<FacetBase> Blatt45Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// The only list that uses DoubleFacet. Its four property names end in a unit (InLtr,
        /// InBar, InkW), while their display names drop that suffix, so the labels do not show the
        /// unit.
        /// </summary>
        public static readonly IList<FacetBase> Blatt43Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
            new DoubleFacet
            {
                Expression = "NennInhaltInLtr",
                DisplayName = "NennInhalt",
                CollapsedCount = 5,
            },
            new DoubleFacet
            {
                Expression = "MaximalzulässigerBetriebsdruckInBar",
                DisplayName = "MaximalzulässigerBetriebsdruck",
                CollapsedCount = 5,
            },
            new DoubleFacet
            {
                Expression = "MinimalAbzusicherndeThermischererzeugerLeistungInkW",
                DisplayName = "MinimalAbzusicherndeThermischererzeugerLeistung",
                CollapsedCount = 5,
            },
            new DoubleFacet
            {
                Expression = "MaximalAbzusicherndeThermischererzeugerLeistungInkW",
                DisplayName = "MaximalAbzusicherndeThermischererzeugerLeistung",
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Manufacturer and product name only, reached through key 32.
        /// </summary>
        public static readonly IList<FacetBase> Blatt32Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// AnzahlKlappen uses the property name itself as its label. Fäkalienhaltig is filtered as
        /// a string facet whose converter calls ToString on each value, so the shown text is
        /// whatever ToString returns for that value. The Nennweite IntFacet follows the shared
        /// resource pattern used by Blatt29Facets.
        /// </summary>
        public static readonly IList<FacetBase> Blatt35Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite, DisplayName = Resources.TeilstreckeEditorViewModel_Nennweite_Nennweite,
                CollapsedCount = 5,
            },
            new IntFacet
            {
                Expression = "AnzahlKlappen", DisplayName = "AnzahlKlappen",
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Fäkalienhaltig", DisplayName = "Fäkalienhaltig",
                CollapsedCount = 5,
                Converter = fäkalienhaltig => fäkalienhaltig.ToString(),
            },
        };

        /// <summary>
        /// The last named list. Like every list field, it must stay above Facets so that it is
        /// already assigned when the map is built.
        /// </summary>
        public static readonly IList<FacetBase> Blatt38Facets = new List<FacetBase>
        {
            new StringFacet
            {
                Expression = "DatanormLink.HerstellerId", DisplayName = Resources.BauteilMitDatanormInfosPropertyEditorViewModel_Hersteller_Hersteller,
                CollapsedCount = 5,
            },
            new StringFacet
            {
                Expression = "Produktname",
                DisplayName = Resources.BauteilMitEditierbaremProduktPropertyEditorViewModel_ProduktLink_Produkt,
                CollapsedCount = 5,
            },
        };

        /// <summary>
        /// Maps 14 integer keys to the lists above. A duplicate key in this initializer would make
        /// Add throw ArgumentException during type initialization, which surfaces as
        /// TypeInitializationException on first use of the class. The map stores the same list
        /// instances as the named fields, so a change made through Facets[4] also shows in
        /// Blatt04Facets. The indexer throws KeyNotFoundException for an unlisted key such as 1, so
        /// use TryGetValue where a key may be missing. The order in which keys are written, such as
        /// 43 before 40, has no effect on lookup.
        /// </summary>
        public static readonly Dictionary<int, IList<FacetBase>> Facets = new Dictionary<int, IList<FacetBase>>
        {
            { 2, Blatt02Facets },
            { 4, Blatt04Facets },
            { 17, Blatt17Facets },
            { 20, Blatt20Facets },
            { 29, Blatt29Facets },
            { 32, Blatt32Facets },
            { 35, Blatt35Facets },
            { 38, Blatt38Facets },
            { 43, Blatt43Facets },
            { 40, Blatt40Facets },
            { 44, Blatt44Facets },
            { 45, Blatt45Facets },
            { 1000, Blatt1000Facets },
            { 1001, Blatt1001Facets },
        };
    }
}
