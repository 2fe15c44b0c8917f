/*
 * Holds the design data of a three-way mixing item as an immutable record on top of
 * Allgemein.Component: drive type, circuit type, Kv value, and flow and return temperatures. One
 * constructor takes the full catalogue and CAD identity set and forwards it to the base. The other
 * takes an existing ComponentData. Both set all five properties once, and none can change
 * afterwards.
 */
namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    using Cad;
    using ComponentData;
    using Identifiers;
    using System;
    using System.Diagnostics.CodeAnalysis;

    [Serializable]
    [SuppressMessage("Design", "CA1815:Achsen müssen Gleichheit außer Kraft setzen", Justification = "Value Object")]
    public sealed class Dreiwegemischer : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Dreiwegemischer"/> class.
        /// </summary>
        /// <param name="antriebsart">Antriebsart</param>
        /// <param name="kvwert">Kv-Wert</param>
        /// <param name="rücklauftemperatur">Rücklauftemperatur</param>
        /// <param name="schaltungsart">Schaltungsart</param>
        /// <param name="vorlauftemperatur">Vorlauftemperatur</param>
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
        public Dreiwegemischer(string antriebsart,
            double kvwert,
            double rücklauftemperatur,
            string schaltungsart,
            double vorlauftemperatur,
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
            // The base call uses its own argument order, with ausgelegterartikel first and
            // bauteilid after kurztext2. Most of those values are strings, so a reordering there
            // still compiles. The five values below are stored as passed, unchecked.
            this.AntriebsArt = antriebsart;
            this.KvWert = kvwert;
            this.Rücklauftemperatur = rücklauftemperatur;
            this.Schaltungsart = schaltungsart;
            this.Vorlauftemperatur = vorlauftemperatur;
        }

        /// <summary>
        /// The parameter order differs from the long constructor: kvwert leads and antriebsart
        /// comes last. rücklauftemperatur and vorlauftemperatur are adjacent doubles in both lists,
        /// so swapping them compiles and yields wrong temperatures.
        /// </summary>
        public Dreiwegemischer(ComponentData componentdata, double kvwert, string schaltungsart, double rücklauftemperatur, double vorlauftemperatur, string antriebsart)
            : base(componentdata)
        {
            KvWert = kvwert;
            Schaltungsart = schaltungsart;
            Rücklauftemperatur = rücklauftemperatur;
            Vorlauftemperatur = vorlauftemperatur;
            AntriebsArt = antriebsart;
        }

        /// <summary>
        /// AntriebsArt and Schaltungsart are free strings with no Unit or format. Any text,
        /// including null, is stored as given.
        /// </summary>
        [ValueDescription("Antrieb")]
        public string AntriebsArt { get; }

        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }

        /// <summary>
        /// F1 shows one decimal in °C, so 55.27 would read "55.3". Nothing here checks how
        /// Vorlauftemperatur relates to Rücklauftemperatur.
        /// </summary>
        [ValueDescription("Rücklauftemperatur", Unit = "°C", ValueFormat = "F1")]
        public double Rücklauftemperatur { get; }

        [ValueDescription("Schaltungsart")]
        public string Schaltungsart { get; }

        [ValueDescription("Vorlauftemperatur", Unit = "°C", ValueFormat = "F1")]
        public double Vorlauftemperatur { get; }
    }
}
