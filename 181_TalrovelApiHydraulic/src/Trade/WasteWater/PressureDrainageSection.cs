/*
 * Holds the results of one pressure-drainage pipe section as fixed values. The common 27 pipe
 * attributes go to WasteWaterSection, and this class adds thirteen values covering flow speeds,
 * flows, friction gradient, zeta sum, pressure losses, outlet pressure and how the section enters
 * a stack. Nothing is computed here, so the three loss values l*R, Z and l*R+Z are stored
 * independently and any agreement between them depends on the caller. ValueDescription attributes
 * give labels, units (hPa, hPa/m, l/s, m/s) and numeric formats.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public sealed class PressureDrainageSection : WasteWaterSection
    {

        /// <summary>
        /// With twelve doubles after wandstärke, a misplaced argument still compiles.
        /// summezetawerte comes before the combined loss parameter, while the assignments below
        /// list them the other way round.
        /// </summary>
        public PressureDrainageSection(
            SectionId id,
            CadHandle[] cadHandles,
            int teilstreckennummer,
            string teilstreckentyp,
            Medium medium,
            string dimensionierungsgrundlage,
            int winkel45,
            int winkel90,
            int nennweite,
            double teilstreckeninhalt,
            string dämmung,
            string dämmungsprodukt,
            double lambdadämmung,
            double lambdarohr,
            double gesamtlänge,
            double rohrlänge,
            double außendurchmesserdämmung,
            string bauabschnitt,
            double dämmschichtdicke,
            string aussendurchmessermalwandstärke,
            double aussendurchmesser,
            string rohrfolge,
            double innendurchmesser,
            int winkel15,
            int winkel30,
            int winkel70,
            double wandstärke,
            double mindestströmungsgeschwindigkeit,
            double istströmungsgeschwindigkeit,
            double istabfluss,
            double rohrreibungsdruckgefälle,
            double druckverlustausrohrreibung,
            double summezetawerte,
            double druckverlustausrohrreibungundeinzelwiderständenmitzetawert,
            double druckverlustauseinzelwiderständenmitzetawert,
            double innendruckamteilstreckenausgang,
            double sollabfluss,
            double anlaufabfluss,
            double qamin,
            String fallleitungsübergang)
            : base(id, cadHandles, teilstreckennummer, teilstreckentyp, medium, dimensionierungsgrundlage, winkel45, winkel90, nennweite, teilstreckeninhalt, dämmung, dämmungsprodukt, lambdadämmung, lambdarohr, gesamtlänge, rohrlänge, außendurchmesserdämmung, bauabschnitt, dämmschichtdicke, aussendurchmessermalwandstärke, aussendurchmesser, rohrfolge, innendurchmesser, winkel15, winkel30, winkel70, wandstärke)
        {

            // Every property is get-only and set exactly once from its same-named parameter.
            MindestStrömungsgeschwindigkeit = mindestströmungsgeschwindigkeit;
            IstStrömungsGeschwindigkeit = istströmungsgeschwindigkeit;
            IstAbfluss = istabfluss;
            Rohrreibungsdruckgefälle = rohrreibungsdruckgefälle;
            DruckverlustAusRohrreibung = druckverlustausrohrreibung;
            DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert = druckverlustausrohrreibungundeinzelwiderständenmitzetawert;
            SummeZetaWerte = summezetawerte;
            DruckVerlustAusEinzelwiderständenMitZetaWert = druckverlustauseinzelwiderständenmitzetawert;
            InnenDruckAmTeilstreckenAusgang = innendruckamteilstreckenausgang;
            SollAbfluss = sollabfluss;
            AnlaufAbfluss = anlaufabfluss;
            QAmin = qamin;
            FallleitungsÜbergang = fallleitungsübergang;
        }

        [ValueDescription("Anlauf-Abfluss (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qanlauf={0}{unit}")]
        public Double AnlaufAbfluss { get; }

        /// <summary>
        /// Pressure losses are shown in whole hPa (F0). For example, an l*R of 120 and a Z of 35
        /// would display as 120 and 35, and a consistent l*R+Z as 155, but the class stores
        /// whatever the caller supplied.
        /// </summary>
        [ValueDescription("Druckverlust Z (hPa)", Unit = "hPa", ValueFormat = "F0", Fullformat = "Pz={0}{unit}")]
        public Double DruckVerlustAusEinzelwiderständenMitZetaWert { get; }

        [ValueDescription("Druckverlust l*R (hPa)", Unit = "hPa", ValueFormat = "F0", Fullformat = "l*R={0}{unit}")]
        public Double DruckverlustAusRohrreibung { get; }

        [ValueDescription("Druckverlust l*R+Z (hPa)", Unit = "hPa", ValueFormat = "F0", Fullformat = "l*R+Z={0}{unit}")]
        public Double DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert { get; }

        /// <summary>
        /// Free text with an empty Unit, and the only String property this class adds.
        /// </summary>
        [ValueDescription("Art der Einleitung in die Fallleitung", Unit = "")]
        public String FallleitungsÜbergang { get; }

        [ValueDescription("Innendruck am Teilstreckenausgang (hPa)", Unit = "hPa", ValueFormat = "F0", Fullformat = "Px={0}{unit}")]
        public Double InnenDruckAmTeilstreckenAusgang { get; }

        [ValueDescription("Ist-Abfluss (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qist={0}{unit}")]
        public Double IstAbfluss { get; }

        [ValueDescription("Ist-Fließgeschwindigkeit (m/s)", Unit = "m/s", ValueFormat = "F2", Fullformat = "v={0}{unit}")]
        public Double IstStrömungsGeschwindigkeit { get; }

        [ValueDescription("Mindest-Fließgeschwindigkeit (m/s)", Unit = "m/s", ValueFormat = "F2")]
        public Double MindestStrömungsgeschwindigkeit { get; }

        /// <summary>
        /// Uses the same l/s unit and F2 format as the other flows, with the template prefix Qamin.
        /// </summary>
        [ValueDescription("QAmin-Abfluss (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qamin={0}{unit}")]
        public Double QAmin { get; }

        /// <summary>
        /// A gradient per metre in hPa/m with two decimals; multiplied by a length in metres it
        /// gives the l*R term the loss labels refer to.
        /// </summary>
        [ValueDescription("Rohrreibungsdruckgefälle R (hPa/m)", Unit = "hPa/m", ValueFormat = "F2", Fullformat = "R={0}{unit}")]
        public Double Rohrreibungsdruckgefälle { get; }

        [ValueDescription("Soll-Abfluss (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qsoll={0}{unit}")]
        public Double SollAbfluss { get; }

        /// <summary>
        /// Dimensionless, hence the empty Unit and a template without {unit}. When {0} takes the
        /// F2-formatted value, 2.5 renders as Z=2.50.
        /// </summary>
        [ValueDescription("Summe der Widerstandsbeiwerte", Unit = "", ValueFormat = "F2", Fullformat = "Z={0}")]
        public Double SummeZetaWerte { get; }
    }
}
