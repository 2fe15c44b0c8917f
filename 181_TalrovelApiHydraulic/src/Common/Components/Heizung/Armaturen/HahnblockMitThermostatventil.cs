/*
 * Holds the pressure, Kv, authority and XP-band data of a tap block with a thermostatic valve as
 * an immutable record on top of Allgemein.Component. The long constructor passes the catalogue and
 * CAD identity values to the base, and the other starts from an existing ComponentData. Each
 * constructor assigns all ten properties once, so an instance built either way is complete, and no
 * property can change later.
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
    public sealed class HahnblockMitThermostatventil : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HahnblockMitThermostatventil"/> class.
        /// </summary>
        /// <param name="autorität">Autorität</param>
        /// <param name="druckverlust">Druckverlust</param>
        /// <param name="druckverlustmax">Max Druckverlust</param>
        /// <param name="druckverlustsoll">Soll Druckverlust</param>
        /// <param name="kvmax">Kv Max</param>
        /// <param name="kvmin">Kv Min</param>
        /// <param name="kvwertist">Kv-Wert Ist</param>
        /// <param name="kvwertsoll">Kv-Wert Soll</param>
        /// <param name="ventileinstellung">Ventileinstellung</param>
        /// <param name="xpBand">XP-Band</param>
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
        public HahnblockMitThermostatventil(double autorität,
            double druckverlust,
            double druckverlustmax,
            double druckverlustsoll,
            double kvmax,
            double kvmin,
            double kvwertist,
            double kvwertsoll,
            string ventileinstellung,
            double xpBand,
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
            // The base call uses its own order: ausgelegterartikel first, bauteilid after
            // kurztext2, and produktlink before nennweite. Most of these are strings, so a slip
            // there compiles. The ten values below are stored as passed, without range checks.
            this.Autorität = autorität;
            this.DruckVerlust = druckverlust;
            this.DruckVerlustMax = druckverlustmax;
            this.DruckVerlustSoll = druckverlustsoll;
            this.KvMax = kvmax;
            this.KvMin = kvmin;
            this.KvWertIst = kvwertist;
            this.KvWertSoll = kvwertsoll;
            this.Ventileinstellung = ventileinstellung;
            this.XpBand = xpBand;
        }

        /// <summary>
        /// The order differs from the long constructor: ventileinstellung and xpBand lead, the
        /// actual and target values follow, and the maximum pressure drop and Kv limits come last.
        /// Nine doubles in a row mean a positional mistake is not caught, so callers should match
        /// this list exactly or use named arguments.
        /// </summary>
        public HahnblockMitThermostatventil(ComponentData componentdata,
            string ventileinstellung,
            double xpBand,
            double autorität,
            double druckverlust,
            double druckverlustsoll,
            double kvwertist,
            double kvwertsoll,
            double druckverlustmax,
            double kvmax,
            double kvmin)
            : base(componentdata)
        {
            Ventileinstellung = ventileinstellung;
            XpBand = xpBand;
            Autorität = autorität;
            DruckVerlust = druckverlust;
            DruckVerlustSoll = druckverlustsoll;
            KvWertIst = kvwertist;
            KvWertSoll = kvwertsoll;
            DruckVerlustMax = druckverlustmax;
            KvMax = kvmax;
            KvMin = kvmin;
        }

        /// <summary>
        /// Two decimals and no Unit, so 0.504 reads "0.50".
        /// </summary>
        [ValueDescription("Autorität", ValueFormat = "F2")]
        public double Autorität { get; }

        /// <summary>
        /// DruckVerlust, DruckVerlustMax and DruckVerlustSoll all show whole hectopascals (F0).
        /// Nothing ties the actual value to the target or the maximum.
        /// </summary>
        [ValueDescription("dP ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        [ValueDescription("dP Max", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustMax { get; }

        [ValueDescription("dP-Soll ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustSoll { get; }

        /// <summary>
        /// Kv limits and actual and target values in m³/h with two decimals. KvMin is not checked
        /// against KvMax.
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
        /// A free string with the unit text "NV"; no format applies.
        /// </summary>
        [ValueDescription("Einstellwert", Unit = "NV")]
        public string Ventileinstellung { get; }

        /// <summary>
        /// Shown as a whole number (F0) with no Unit, so 2.4 reads "2".
        /// </summary>
        [ValueDescription("XP-Band", ValueFormat = "F0")]
        public double XpBand { get; }
    }
}
