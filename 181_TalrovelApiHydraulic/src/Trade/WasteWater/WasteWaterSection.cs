/*
 * Base for gravity, pressure and vacuum drainage sections. Its constructor takes 27 common pipe
 * attributes, forwards the first 23 to Section and stores the remaining four itself: the 15°, 30°
 * and 70° bend counts and the bare wall thickness.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]

    public abstract class WasteWaterSection : Section
    {
        /// <summary>
        /// Derived constructors pass their first 27 arguments straight through. winkel45 and
        /// winkel90 go to Section, while winkel15, winkel30 and winkel70 are kept here, so the bend
        /// counts are split across two classes.
        /// </summary>
        protected WasteWaterSection(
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
            Double wandstärke)
            : base(id, cadHandles, teilstreckennummer, teilstreckentyp, medium, dimensionierungsgrundlage, winkel45, winkel90, nennweite, teilstreckeninhalt, dämmung, dämmungsprodukt, lambdadämmung, lambdarohr, gesamtlänge, rohrlänge, außendurchmesserdämmung, bauabschnitt, dämmschichtdicke, aussendurchmessermalwandstärke, aussendurchmesser, rohrfolge, innendurchmesser)
        {
            Winkel15 = winkel15;
            Winkel30 = winkel30;
            Winkel70 = winkel70;
            Wandstärke = wandstärke;
        }

        /// <summary>
        /// Wall thickness in millimetres with one decimal, without insulation. The insulation
        /// thickness dämmschichtdicke is passed to Section instead.
        /// </summary>
        [ValueDescription("Wandstärke ohne Dämmung s", Unit = "mm", ValueFormat = "F1")]
        public Double Wandstärke { get; }

        /// <summary>
        /// Bend counts are Int32 and declare only a label.
        /// </summary>
        [ValueDescription("Umlenkung 15°")]
        public Int32 Winkel15 { get; }

        [ValueDescription("Umlenkung 30°")]
        public Int32 Winkel30 { get; }

        [ValueDescription("Umlenkung 70°")]
        public Int32 Winkel70 { get; }
    }
}
