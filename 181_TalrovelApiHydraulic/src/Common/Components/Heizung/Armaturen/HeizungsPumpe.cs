/*
 * Holds the pressure difference and flow rate of one heating pump as an immutable record on top of
 * Allgemein.Component. The long constructor forwards the catalogue and CAD identity values to the
 * base, and the other takes an existing ComponentData. Both set the two properties once, in the
 * same parameter order.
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
    public sealed class HeizungsPumpe : Allgemein.Component
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HeizungsPumpe"/> class.
        /// </summary>
        /// <param name="pumpendruckdifferenz">Pumpendruckdifferenz</param>
        /// <param name="volumenstrominltrproh">Volumenstrom in l/h</param>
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
        public HeizungsPumpe(double pumpendruckdifferenz,
            double volumenstrominltrproh,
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
            // The base call orders the shared values differently from the parameters:
            // ausgelegterartikel comes first and bauteilid after kurztext2. As most are strings, a
            // mistake there compiles. Both doubles below are stored unchecked.
            this.PumpenDruckdifferenz = pumpendruckdifferenz;
            this.VolumenstromInLtrProH = volumenstrominltrproh;
        }

        /// <summary>
        /// Same order as the long constructor, but the two doubles can still be swapped without a
        /// compile error.
        /// </summary>
        public HeizungsPumpe(ComponentData componentdata,
            double pumpendruckdifferenz,
            double volumenstrominltrproh)
            : base(componentdata)
        {
            PumpenDruckdifferenz = pumpendruckdifferenz;
            VolumenstromInLtrProH = volumenstrominltrproh;
        }

        /// <summary>
        /// Whole hectopascals via F0, so 310.7 reads "311".
        /// </summary>
        [ValueDescription("Pumpendruckdifferenz", Unit = "hPa", ValueFormat = "F0")]
        public double PumpenDruckdifferenz { get; }

        /// <summary>
        /// Flow is in l/h here, not the m³/h used by the Kv values of the other components: 1.5
        /// m³/h must be passed as 1500. F0 shows whole litres per hour.
        /// </summary>
        [ValueDescription("Volumenstrom", Unit = "l/h", ValueFormat = "F0")]
        public double VolumenstromInLtrProH { get; }
    }
}
