/*
 * Holds the design values of one differential-pressure control item as an immutable record built
 * on the shared Allgemein.Component data. Either constructor sets every property exactly once. The
 * long one forwards the catalogue and CAD identity values to the base constructor, and the other
 * takes an existing ComponentData object. No property has a setter, so changing a value means
 * building a new instance. The ValueDescription attribute on each property supplies the label, the
 * unit text and the number format that belong to that value.
 */
namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    using Cad;
    using ComponentData;
    using Identifiers;
    using System;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Marked Serializable for runtime serialization. No Equals or GetHashCode override is declared
    /// here; the SuppressMessage entry only silences analyzer rule CA1815 for this type.
    /// </summary>
    [Serializable]
    [SuppressMessage("Design", "CA1815:Achsen müssen Gleichheit außer Kraft setzen", Justification = "Value Object")]
    public sealed class Differenzdruckregler : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Differenzdruckregler"/> class.
        /// </summary>
        /// <param name="autorität">Autorität</param>
        /// <param name="differenzdruckventileinstellung">Differenzdruckventileinstellung</param>
        /// <param name="druckverlust">Druck Verlust</param>
        /// <param name="druckverlustmax">Druck Verlust Max</param>
        /// <param name="druckverlustmin">Druck Verlust Min</param>
        /// <param name="druckverlustsoll">Druck Verlust Soll</param>
        /// <param name="hinterdruck">Hinterdruck</param>
        /// <param name="hinterdrucksoll">Hinterdruck Soll</param>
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
        public Differenzdruckregler(double autorität,
            string differenzdruckventileinstellung,
            double druckverlust,
            double druckverlustmax,
            double druckverlustmin,
            double druckverlustsoll,
            double hinterdruck,
            double hinterdrucksoll,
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
            // The base call above lists the shared values in a different order from the
            // parameters: ausgelegterartikel comes first, bauteilid moves behind kurztext2, and
            // nennweite and produktlink trade places. Eight of those twelve values are strings, so
            // a reordering there still compiles and silently swaps data. The values below are
            // stored exactly as passed, with no range or null check.
            this.Autorität = autorität;
            this.DifferenzdruckVentilEinstellung = differenzdruckventileinstellung;
            this.DruckVerlust = druckverlust;
            this.DruckVerlustMax = druckverlustmax;
            this.DruckVerlustMin = druckverlustmin;
            this.DruckVerlustSoll = druckverlustsoll;
            this.Hinterdruck = hinterdruck;
            this.HinterdruckSoll = hinterdrucksoll;
            this.KvMax = kvmax;
            this.KvMin = kvmin;
            this.KvWertIst = kvwertist;
            this.KvWertSoll = kvwertsoll;
            this.Ventileinstellung = ventileinstellung;
        }

        /// <summary>
        /// Builds the same record, taking the shared fields from an existing ComponentData. The
        /// parameter order differs from the long constructor: the two setting strings come first,
        /// then the actual and target values, then the limits. Most neighbouring parameters share a
        /// type, so callers must match this list by position or use named arguments.
        /// </summary>
        public Differenzdruckregler(ComponentData componentdata,
            string differenzdruckventileinstellung,
            string ventileinstellung,
            double autorität,
            double druckverlust,
            double hinterdruck,
            double druckverlustsoll,
            double hinterdrucksoll,
            double kvwertist,
            double kvwertsoll,
            double druckverlustmax,
            double druckverlustmin,
            double kvmax,
            double kvmin)
            : base(componentdata)
        {
            // Every property the long constructor sets is set here too, so an instance built
            // either way leaves no property at its default.
            DifferenzdruckVentilEinstellung = differenzdruckventileinstellung;
            Ventileinstellung = ventileinstellung;
            Autorität = autorität;
            DruckVerlust = druckverlust;
            Hinterdruck = hinterdruck;
            DruckVerlustSoll = druckverlustsoll;
            HinterdruckSoll = hinterdrucksoll;
            KvWertIst = kvwertist;
            KvWertSoll = kvwertsoll;
            DruckVerlustMax = druckverlustmax;
            DruckVerlustMin = druckverlustmin;
            KvMax = kvmax;
            KvMin = kvmin;
        }

        /// <summary>
        /// F2 is the standard .NET fixed-point format with two decimals, so 0.456 would read
        /// "0.46". No Unit is set for this value.
        /// </summary>
        [ValueDescription("Autorität", ValueFormat = "F2")]
        public double Autorität { get; }

        /// <summary>
        /// Kept as a string, so the setting is stored exactly as supplied and no ValueFormat
        /// applies. "NV" is the unit text as written.
        /// </summary>
        [ValueDescription("dp-Einstellwert", Unit = "NV")]
        public string DifferenzdruckVentilEinstellung { get; }

        /// <summary>
        /// F0 gives whole hectopascals, so 123.6 would show as "124". The other pressure properties
        /// below use the same unit and format.
        /// </summary>
        [ValueDescription("dP-Ist ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlust { get; }

        [ValueDescription("dP Max", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustMax { get; }

        [ValueDescription("dP Min", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustMin { get; }

        [ValueDescription("dP-Soll ", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustSoll { get; }

        /// <summary>
        /// Hinterdruck and HinterdruckSoll carry the actual and target values for the
        /// Übergabekreis. They are separate from DruckVerlust and DruckVerlustSoll, which sit next
        /// to them as doubles in the ComponentData constructor.
        /// </summary>
        [ValueDescription("dP-Ist Übergabekreis ", Unit = "hPa", ValueFormat = "F0")]
        public double Hinterdruck { get; }

        [ValueDescription("dP-Soll Übergabekreis ", Unit = "hPa", ValueFormat = "F0")]
        public double HinterdruckSoll { get; }

        /// <summary>
        /// All four Kv values use m³/h with two decimals. Nothing here checks that KvMin is not
        /// above KvMax, or that the actual and target values lie between them.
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
        /// Like DifferenzdruckVentilEinstellung, this is a free string with the "NV" unit text. The
        /// two are separate settings, and they can be swapped unnoticed in the ComponentData
        /// constructor, where they sit side by side.
        /// </summary>
        [ValueDescription("Kv-Einstellwert", Unit = "NV")]
        public string Ventileinstellung { get; }
    }
}
