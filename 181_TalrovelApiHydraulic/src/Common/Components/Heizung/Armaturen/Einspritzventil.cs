/*
 * Holds the pressure-drop and Kv data of one injection valve as an immutable record on top of
 * Allgemein.Component. Compared with the differential-pressure controller it has no authority, no
 * minimum or target pressure drop, and one setting string. The long constructor forwards the
 * catalogue and CAD identity values to the base, and the other takes an existing ComponentData.
 * Each constructor sets all seven properties once.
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
    public sealed class Einspritzventil : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Einspritzventil"/> class.
        /// </summary>
        /// <param name="druckverlust">Druck Verlust</param>
        /// <param name="druckverlustmax">Druck Verlust Max</param>
        /// <param name="kvmax">Kv Max</param>
        /// <param name="kvmin">Kv Min</param>
        /// <param name="kvwertist">Kv Wert Ist</param>
        /// <param name="kvwertsoll">Kv Wert Soll</param>
        /// <param name="ventileinstellung">Ventileinstellung</param>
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
        public Einspritzventil(
            double druckverlust,
            double druckverlustmax,
            double kvmax,
            double kvmin,
            double kvwertist,
            double kvwertsoll,
            string ventileinstellung,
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
            // The base call lists the shared values in its own order, with ausgelegterartikel
            // first and bauteilid behind kurztext2. Most are strings, so a reordering compiles
            // silently. The seven values below are not validated.
            this.DruckVerlust = druckverlust;
            this.DruckVerlustMax = druckverlustmax;
            this.KvMax = kvmax;
            this.KvMin = kvmin;
            this.KvWertIst = kvwertist;
            this.KvWertSoll = kvwertsoll;
            this.Ventileinstellung = ventileinstellung;
        }

        /// <summary>
        /// The order differs from the long constructor: ventileinstellung comes first, then
        /// druckverlust, the actual and target Kv, druckverlustmax, and the Kv limits. Six
        /// consecutive doubles make a positional mix-up invisible to the compiler, so named
        /// arguments are the safer call form.
        /// </summary>
        public Einspritzventil(ComponentData componentdata,
            string ventileinstellung,
            double druckverlust,
            double kvwertist,
            double kvwertsoll,
            double druckverlustmax,
            double kvmax,
            double kvmin)
            : base(componentdata)
        {
            // All seven properties of the long constructor are assigned here as well, so neither
            // path leaves one at its default.
            Ventileinstellung = ventileinstellung;
            DruckVerlust = druckverlust;
            KvWertIst = kvwertist;
            KvWertSoll = kvwertsoll;
            DruckVerlustMax = druckverlustmax;
            KvMax = kvmax;
            KvMin = kvmin;
        }

        /// <summary>
        /// F0 gives whole hectopascals, so 45.5 shown this way reads "46". DruckVerlustMax below
        /// uses the same unit and format.
        /// </summary>
        [ValueDescription("dP ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        [ValueDescription("dP Max", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustMax { get; }

        /// <summary>
        /// The Kv limits and the actual and target values use m³/h with two decimals, e.g. 1.257
        /// reads "1.26". No ordering between KvMin, KvMax and the other two values is checked.
        /// </summary>
        [ValueDescription("Kv Max ", Unit = "m³/h", ValueFormat = "F2")]
        public double KvMax { get; }

        [ValueDescription("Kv Min ", Unit = "m³/h", ValueFormat = "F2")]
        public double KvMin { get; }

        [ValueDescription("Kv-Ist", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertIst { get; }

        [ValueDescription("Kv-Soll", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertSoll { get; }

        /// <summary>
        /// A free string with the label "Einstellwert" and the unit text "NV", stored as given.
        /// </summary>
        [ValueDescription("Einstellwert", Unit = "NV")]
        public string Ventileinstellung { get; }
    }
}
