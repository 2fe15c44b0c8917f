/*
 * Holds the setting, bypass share, Kvs value and pressure difference of one single-pipe valve as
 * an immutable record on top of Allgemein.Component. Both constructors set all four properties
 * once. The long one forwards catalogue and CAD identity values to the base, and the other starts
 * from an existing ComponentData.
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
    public sealed class EinrohrVentil : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EinrohrVentil"/> class.
        /// </summary>
        /// <param name="ventileinstellung">Ventileinstellung</param>
        /// <param name="bypass">Bypass</param>
        /// <param name="kvsWert">KvsWert</param>
        /// <param name="differenzDruck">DP</param>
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
        public EinrohrVentil(string ventileinstellung,
            double bypass,
            double kvsWert,
            double differenzDruck,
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
            // The base call above reorders the shared values: ausgelegterartikel comes first and
            // bauteilid follows kurztext2. Because most are strings, a mistake there is not caught
            // at compile time. Values are stored unchecked.
            this.KvsWert = kvsWert;
            this.Ventileinstellung = ventileinstellung;
            this.Bypass = bypass;
            this.DifferenzDruck = differenzDruck;
        }

        /// <summary>
        /// Takes the four specific values in the same order as the long constructor, after the
        /// ComponentData. The three doubles can still be transposed without a compile error.
        /// </summary>
        public EinrohrVentil(ComponentData componentdata,
            string ventileinstellung,
            double bypass,
            double kvsWert,
            double differenzDruck)
                : base(componentdata)
        {
            Ventileinstellung = ventileinstellung;
            Bypass = bypass;
            KvsWert = kvsWert;
            DifferenzDruck = differenzDruck;
        }

        /// <summary>
        /// A free string labelled with the unit text "NV", stored without formatting.
        /// </summary>
        [ValueDescription("Ventileinstellung", Unit = "NV")]
        public string Ventileinstellung { get; }

        /// <summary>
        /// Shown as a percentage with one decimal, so 12.34 reads "12.3". Whether the caller passes
        /// 12.34 or 0.1234 is not checked here.
        /// </summary>
        [ValueDescription("Bypass", Unit = "%", ValueFormat = "F1")]
        public double Bypass { get; }

        [ValueDescription("Kvs-Wert", Unit = "m³/h", ValueFormat = "F2")]
        public double KvsWert { get; }

        /// <summary>
        /// F0 shows whole hectopascals, so 87.6 reads "88".
        /// </summary>
        [ValueDescription("dP", Unit = "hPa", ValueFormat = "F0")]
        public double DifferenzDruck { get; }
    }
}
