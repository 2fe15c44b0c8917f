/*
 * Heating-specific flowpath base that adds four pressure-loss totals, in hPa, to what the Flowpath
 * base keeps. The values are taken in once through the protected constructor and exposed
 * read-only, so derived types such as HeatingTerminatedFlowpath must supply all four when they
 * chain to it.
 */
using System;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Measurements;

namespace Talrovel.Api.Hydraulic.Trade.Heating
{
    [Serializable]
    public abstract class HeatingFlowpath : Flowpath
    {
        /// <summary>
        /// Identity, number, length, medium and section ids go to Flowpath unchanged; the four sums
        /// are stored as passed, with no check that the combined total equals friction plus single
        /// resistances.
        /// </summary>
        protected HeatingFlowpath(
            FlowpathId id,
            int laufendenummer,
            LengthInMeters lengthinmeters,
            Medium medium,
            SectionId[] sectionIds,
            double summedruckverlustauseinzelwiderständenmitzetawert,
            double summedruckverlustauseinzelwiderständeohnezetawerte,
            double summedruckverlustausrohrreibung,
            double summedruckverlustausrohrreibungundeinzelwiderständen)
            : base(id, laufendenummer, lengthinmeters, medium, sectionIds)
        {
            SummeDruckverlustAusEinzelwiderständenMitZetawert = summedruckverlustauseinzelwiderständenmitzetawert;
            SummeDruckVerlustAusEinzelwiderständeOhneZetaWerte = summedruckverlustauseinzelwiderständeohnezetawerte;
            SummeDruckverlustAusRohrreibung = summedruckverlustausrohrreibung;
            SummeDruckverlustAusRohrreibungUndEinzelwiderständen = summedruckverlustausrohrreibungundeinzelwiderständen;
        }

        /// <summary>
        /// F0 is the .NET fixed-point format with no decimals, so 12.6 hPa formatted with it reads
        /// 13.
        /// </summary>
        [ValueDescription("Druckverluste aus Einzelwiderständen mit Zetawert", Unit = "hPa", ValueFormat = "F0")]
        public double SummeDruckverlustAusEinzelwiderständenMitZetawert { get; }

        [ValueDescription("Druckverluste aus Einzelwiderständen ohne Zetawert", Unit = "hPa", ValueFormat = "F0")]
        public double SummeDruckVerlustAusEinzelwiderständeOhneZetaWerte { get; }

        [ValueDescription("Druckverluste aus Rohrreibung", Unit = "hPa", ValueFormat = "F0")]
        public double SummeDruckverlustAusRohrreibung { get; }

        [ValueDescription("Druckverluste aus Rohrreibung und Einzelwiderständen", Unit = "hPa", ValueFormat = "F0")]
        public double SummeDruckverlustAusRohrreibungUndEinzelwiderständen { get; }
    }
}
