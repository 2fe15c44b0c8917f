/*
 * Holds the pressure, Kv, flow-range, setting and XP-band data of a flow-controlled tap block as
 * an immutable record on top of Allgemein.Component. The DisplayName attribute gives the type a
 * readable name for anything that reads System.ComponentModel metadata. The long constructor
 * forwards the catalogue and CAD identity values to the base, and the other takes an existing
 * ComponentData. Both assign all eight properties once.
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
    /// DisplayName is the standard System.ComponentModel attribute, so tools that read it show
    /// "Hahnblock mit Volumenstromregler" instead of the class name.
    /// </summary>
    [Serializable]
    [DisplayName("Hahnblock mit Volumenstromregler")]
    [SuppressMessage("Design", "CA1815:Achsen müssen Gleichheit außer Kraft setzen", Justification = "Value Object")]
    public sealed class HahnblockVolumenstromgeregelt : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HahnblockVolumenstromgeregelt"/> class.
        /// </summary>
        /// <param name="istdruckverlust">Ist-Druckverlust</param>
        /// <param name="kvwertsoll">Kv-Wert Soll</param>
        /// <param name="maximalerdifferenzdruck">Maximaler Differenzdruck</param>
        /// <param name="maximalervolumenstrom">Maximaler Volumenstrom</param>
        /// <param name="minimalervolumenstrom">Minimaler Volumenstrom</param>
        /// <param name="ventileinstellung">Ventileinstellung</param>
        /// <param name="xpBand">XP-Band</param>
        /// <param name="wirkdruck">Wirkdruck</param>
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
        public HahnblockVolumenstromgeregelt(double istdruckverlust,
            double kvwertsoll,
            double maximalerdifferenzdruck,
            double maximalervolumenstrom,
            double minimalervolumenstrom,
            string ventileinstellung,
            double xpBand,
            double wirkdruck,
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
            // The base call reorders the shared values, with ausgelegterartikel first and
            // bauteilid behind kurztext2. Mostly strings, so a mix-up compiles. The eight values
            // below are stored unchecked.
            this.IstDruckVerlust = istdruckverlust;
            this.KvWertSoll = kvwertsoll;
            this.MaximalerDifferenzDruck = maximalerdifferenzdruck;
            this.MaximalerVolumenstrom = maximalervolumenstrom;
            this.MinimalerVolumenstrom = minimalervolumenstrom;
            this.Ventileinstellung = ventileinstellung;
            this.XpBand = xpBand;
            this.Wirkdruck = wirkdruck;
        }

        /// <summary>
        /// Unlike the long constructor, ventileinstellung and xpBand come right after the
        /// ComponentData. The remaining six doubles follow the long constructor's relative order,
        /// and they can be transposed without a compile error.
        /// </summary>
        public HahnblockVolumenstromgeregelt(ComponentData componentdata,
            string ventileinstellung,
            double xpBand,
            double istdruckverlust,
            double kvwertsoll,
            double maximalerdifferenzdruck,
            double maximalervolumenstrom,
            double minimalervolumenstrom,
            double wirkdruck)
            : base(componentdata)
        {
            Ventileinstellung = ventileinstellung;
            XpBand = xpBand;
            IstDruckVerlust = istdruckverlust;
            KvWertSoll = kvwertsoll;
            MaximalerDifferenzDruck = maximalerdifferenzdruck;
            MaximalerVolumenstrom = maximalervolumenstrom;
            MinimalerVolumenstrom = minimalervolumenstrom;
            Wirkdruck = wirkdruck;
        }

        /// <summary>
        /// F1 with no Unit, so 23.46 reads "23.5".
        /// </summary>
        [ValueDescription("Ist-Druckverl.", ValueFormat = "F1")]
        public double IstDruckVerlust { get; }

        [ValueDescription("Kv-Soll", Unit = "m³/h", ValueFormat = "F2")]
        public double KvWertSoll { get; }

        /// <summary>
        /// Labelled hPa but given no ValueFormat, so its display precision depends on whatever
        /// formatting the reader of the attribute applies by default.
        /// </summary>
        [ValueDescription("Max Differenzdr.", Unit = "hPa")]
        public double MaximalerDifferenzDruck { get; }

        /// <summary>
        /// Both flow limits use m³/h with two decimals. MinimalerVolumenstrom is not checked
        /// against MaximalerVolumenstrom.
        /// </summary>
        [ValueDescription("Max Volumenstr.", Unit = "m³/h", ValueFormat = "F2")]
        public double MaximalerVolumenstrom { get; }

        [ValueDescription("Min Volumenstr.", Unit = "m³/h", ValueFormat = "F2")]
        public double MinimalerVolumenstrom { get; }

        /// <summary>
        /// A free string with the unit text "NV", stored as given.
        /// </summary>
        [ValueDescription("Einstellwert", Unit = "NV")]
        public string Ventileinstellung { get; }

        /// <summary>
        /// A whole number (F0) with no Unit, so 3.6 reads "4".
        /// </summary>
        [ValueDescription("XP-Band", ValueFormat = "F0")]
        public double XpBand { get; }

        /// <summary>
        /// Like MaximalerDifferenzDruck, this value has hPa but no ValueFormat.
        /// </summary>
        [ValueDescription("Wirkdruck", Unit = "hPa")]
        public double Wirkdruck { get; }
    }
}
