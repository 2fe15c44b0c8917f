/*
 * Describes one vacuum-drainage pipe section. The 27 shared pipe attributes go to
 * WasteWaterSection, and the class itself keeps only the positive height step in metres.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public sealed class VacuumDrainageSection : WasteWaterSection

    {
        /// <summary>
        /// Only the final parameter is new. The rest must stay in the base order, since adjacent
        /// Int32 arguments such as winkel15, winkel30 and winkel70 would accept each other's values
        /// silently.
        /// </summary>
        public VacuumDrainageSection(
            SectionId id,
            CadHandle[] cadHandles,
            Int32 teilstreckennummer,
            String teilstreckentyp,
            Medium medium,
            String dimensionierungsgrundlage,
            Int32 winkel45,
            Int32 winkel90,
            Int32 nennweite,
            Double teilstreckeninhalt,
            String dämmung,
            String dämmungsprodukt,
            Double lambdadämmung,
            Double lambdarohr,
            Double gesamtlänge,
            Double rohrlänge,
            Double außendurchmesserdämmung,
            String bauabschnitt,
            Double dämmschichtdicke,
            String aussendurchmessermalwandstärke,
            Double aussendurchmesser,
            String rohrfolge,
            Double innendurchmesser,
            Int32 winkel15,
            Int32 winkel30,
            Int32 winkel70,
            Double wandstärke,
            Double positiverHöhenversprung)
            : base(id, cadHandles, teilstreckennummer, teilstreckentyp, medium, dimensionierungsgrundlage, winkel45, winkel90, nennweite, teilstreckeninhalt, dämmung, dämmungsprodukt, lambdadämmung, lambdarohr, gesamtlänge, rohrlänge, außendurchmesserdämmung, bauabschnitt, dämmschichtdicke, aussendurchmessermalwandstärke, aussendurchmesser, rohrfolge, innendurchmesser, winkel15, winkel30, winkel70, wandstärke)
        {
            PositiverHöhenversprung = positiverHöhenversprung;
        }

        /// <summary>
        /// Metres with two decimals. VacuumDrainageFlowpath holds a matching per-path sum,
        /// SummePositiveHöhenversprünge, which is passed in separately.
        /// </summary>
        [ValueDescription("Positiver Höhenversprung", Unit = "m", ValueFormat = "F2")]
        public Double PositiverHöhenversprung { get; }
    }
}
