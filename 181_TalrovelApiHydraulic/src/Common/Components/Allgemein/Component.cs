/*
 * Serves as the abstract base for component types. It holds the article, manufacturer, CAD handle,
 * short texts, nominal size, location code and product link in get-only properties that are set
 * once at construction. A derived class either passes those twelve values loose or hands over one
 * ComponentData, whose fields the second constructor forwards to the first. Each property carries
 * a ValueDescription label, and four of them are marked with Visibility Private.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Allgemein
{
    [Serializable]
    public abstract class Component
    {
        /// <summary>
        /// Takes ausgelegterartikel before artikelnummer, the reverse of every derived constructor
        /// shown, so each derived call reorders them. The values are copied as given, with no
        /// checks.
        /// </summary>
        protected Component(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, string ortsKennzeichnungsSystem)
        {
            AusgelegterArtikel = ausgelegterartikel;
            Artikelnummer = artikelnummer;
            BauteilHandle = bauteilhandle;
            Bauteilklasse = bauteilklasse;
            BauteilSymbol = bauteilsymbol;
            Hersteller = hersteller;
            Kurztext1 = kurztext1;
            Kurztext2 = kurztext2;
            BauteilId = bauteilid;
            ProduktLink = produktlink;
            Nennweite = nennweite;
            OrtsKennzeichnungsSystem = ortsKennzeichnungsSystem;
        }

        /// <summary>
        /// Reads the twelve shared fields out of componentData and chains to the first constructor,
        /// so both paths fill the same properties.
        /// </summary>
        protected Component(ComponentData.ComponentData componentData)
            : this(componentData.AusgelegterArtikel, componentData.Artikelnummer, componentData.BauteilHandle, componentData.Bauteilklasse, componentData.BauteilSymbol, componentData.Hersteller, componentData.Kurztext1, componentData.Kurztext2, componentData.BauteilId, componentData.ProduktLink, componentData.Nennweite, componentData.OrtsKennzeichnungsSystem)
        {

        }



        [ValueDescription("Artikelnummer")]
        public ArticleNumber Artikelnummer { get; }

        [ValueDescription("Artikel",Visibility = ValueVisibility.Private)]
        public string AusgelegterArtikel { get; }

        [ValueDescription("Bauteil-Handle", Visibility = ValueVisibility.Private)]
        public CadHandle BauteilHandle { get; }

        [ValueDescription("Bauteilbezeichnung")]
        public string BauteilId { get; }

        [ValueDescription("Bauteilklasse", Visibility = ValueVisibility.Private)]
        public string Bauteilklasse { get; }

        [ValueDescription("Bauteilsymbol", Visibility = ValueVisibility.Private)]
        public string BauteilSymbol { get; }

        [ValueDescription("Hersteller")]
        public ManufacturerId Hersteller { get; }

        [ValueDescription("Kurztext1")]
        public string Kurztext1 { get; }

        [ValueDescription("Kurztext2")]
        public string Kurztext2 { get; }

        /// <summary>
        /// The Fullformat pattern places the value after DN at the {0} placeholder.
        /// </summary>
        [ValueDescription("Nennweite", Fullformat = "DN{0}")]
        public int Nennweite { get; }

        [ValueDescription("Ortskennzeichnungssystem")]
        public string OrtsKennzeichnungsSystem { get; }

        [ValueDescription("Produkt")]
        public string ProduktLink { get; }
    }
}
