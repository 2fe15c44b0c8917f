/*
 * Component record of a floor-heating return screw fitting that adds a pressure drop and a Kv
 * value to its Component base. The long constructor takes every base value one by one and reorders
 * them for the base call. The short constructor takes them as a ComponentData. The Kv value is
 * kept as a string and passed through unchanged.
 */
namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    using Cad;
    using ComponentData;
    using Identifiers;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// The SuppressMessage attribute only silences the named code-analysis rule and has no effect
    /// at run time.
    /// </summary>
    [Serializable]
    [DisplayName("Fußbodenheizungs Rücklaufverschraubung")]
    [SuppressMessage("Design", "CA1815:Achsen müssen Gleichheit außer Kraft setzen", Justification = "Value Object")]
    public sealed class Fußbodenheizungsrücklaufverschraubung : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Fußbodenheizungsrücklaufverschraubung"/> class.
        /// </summary>
        /// <param name="druckverlust">Druckverlust</param>
        /// <param name="kvwertist">Kv-Wert</param>
        /// <param name="artikelnummer">Artikelnummer</param>
        /// <param name="ausgelegterartikel">Ausgelegter Artikel</param>
        /// <param name="bauteilhandle">Bauteilhandle</param>
        /// <param name="bauteilid">Bauteil Id</param>
        /// <param name="bauteilklasse">Bauteilklasse</param>
        /// <param name="bauteilsymbol">Bauteilsymbol</param>
        /// <param name="hersteller">Hersteller</param>
        /// <param name="kurztext1">Kurztext1</param>
        /// <param name="kurztext2">Kurztext2</param>
        /// <param name="nennweite">Nennweite</param>
        /// <param name="produktlink">Produktlink</param>
        /// <param name="ortsKennzeichnungsSystem">Beschreibende Kennzeichnung (AVA/KGR)</param>
        public Fußbodenheizungsrücklaufverschraubung(double druckverlust,
            string kvwertist,
            ArticleNumber artikelnummer,
            string ausgelegterartikel,
            CadHandle bauteilhandle,
            string bauteilid,
            string bauteilklasse,
            string bauteilsymbol,
            ManufacturerId hersteller,
            string kurztext1,
            string kurztext2,
            int nennweite,
            string produktlink,
            string ortsKennzeichnungsSystem)
            : base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            // The two extra values are stored as given; neither is checked for sign or range.
            this.DruckVerlust = druckverlust;
            this.KvWertIst = kvwertist;
        }

        /// <summary>
        /// This constructor gets the base values in one ComponentData and sets the same two
        /// properties as the long constructor.
        /// </summary>
        public Fußbodenheizungsrücklaufverschraubung(ComponentData componentData,
            double druckverlust,
            string kvwertist)
            : base(componentData)
        {
            DruckVerlust = druckverlust;
            KvWertIst = kvwertist;
        }

        /// <summary>
        /// The pressure drop is in hPa, with format F0, so it has no decimal places.
        /// </summary>
        [ValueDescription("dP ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        /// <summary>
        /// The Kv value is stored as the string it is given; no constructor parses it.
        /// </summary>
        [ValueDescription("Kv-Soll", ValueFormat = "F2")]
        public string KvWertIst { get; }
    }
}
