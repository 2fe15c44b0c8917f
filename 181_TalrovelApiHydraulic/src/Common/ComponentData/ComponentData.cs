/*
 * The component-level data (article, manufacturer, CAD handle, texts, Nennweite) that every
 * component record of a calculation result passes on to its Component base.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.ComponentData
{
    /// <summary>
    /// An immutable set of the common component values: each one is set once in the constructor and
    /// has only a getter.
    /// </summary>
    [Serializable]
    public sealed class ComponentData
    {
        /// <summary>
        /// Every argument is stored unchanged, without null or range checks. The parameter order
        /// matches the arguments the component classes pass to their Component base, with
        /// ausgelegterartikel before artikelnummer.
        /// </summary>
        public ComponentData(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, string ortsKennzeichnungsSystem)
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

        public string AusgelegterArtikel { get; }

        public ArticleNumber Artikelnummer { get; }

        public CadHandle BauteilHandle { get; }

        public string Bauteilklasse { get; }

        public string BauteilSymbol { get; }

        public ManufacturerId Hersteller { get; }

        public string Kurztext1 { get; }

        public string Kurztext2 { get; }

        public string BauteilId { get; }

        public string ProduktLink { get; }

        /// <summary>
        /// Nennweite is a plain int, with no unit or check here.
        /// </summary>
        public int Nennweite { get; }

        public string OrtsKennzeichnungsSystem { get; }
    }
}
