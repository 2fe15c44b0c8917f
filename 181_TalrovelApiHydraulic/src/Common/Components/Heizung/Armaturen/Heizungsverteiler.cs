/*
 * Holds the pressure loss, water content and Kv value of a heating distributor as an immutable
 * record on top of Allgemein.Component. The long constructor passes the catalogue and CAD identity
 * values to the base, and the other takes an existing ComponentData. Both set the three properties
 * once, but inhalt and kvwert swap places between the two parameter lists.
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
    public sealed class Heizungsverteiler : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Heizungsverteiler"/> class.
        /// </summary>
        /// <param name="druckverlust">Druckverlust</param>
        /// <param name="inhalt">Inhalt</param>
        /// <param name="kvwert">Kv-Wert</param>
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
        public Heizungsverteiler(double druckverlust,
            double inhalt,
            double kvwert,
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
            // The base call uses its own order for the shared values: ausgelegterartikel first and
            // bauteilid after kurztext2. Most are strings, so a reordering compiles. The three
            // doubles below are not validated.
            this.DruckVerlust = druckverlust;
            this.Inhalt = inhalt;
            this.KvWert = kvwert;
        }

        /// <summary>
        /// The order here is druckverlust, kvwert, inhalt, while the long constructor takes
        /// druckverlust, inhalt, kvwert. All three are doubles, so reusing one call shape for the
        /// other silently stores the content as Kv and the Kv as content.
        /// </summary>
        public Heizungsverteiler(ComponentData componentdata,
            double druckverlust,
            double kvwert,
            double inhalt)
            : base(componentdata)
        {
            DruckVerlust = druckverlust;
            KvWert = kvwert;
            Inhalt = inhalt;
        }

        [ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        /// <summary>
        /// Content in litres with two decimals, so 4.125 reads "4.13" or "4.12" depending on binary
        /// rounding; values like 4.126 read "4.13".
        /// </summary>
        [ValueDescription("Inhalt", Unit = "l", ValueFormat = "F2")]
        public double Inhalt { get; }

        /// <summary>
        /// Two decimals in m³/h, so 6.789 reads "6.79".
        /// </summary>
        [ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWert { get; }
    }
}
