/*
 * Record of one heating pipe section with its hydraulic results: temperatures, flow, power and the
 * split of pressure loss into pipe friction and single resistances. The constructor hands 23
 * geometry, insulation and identity values to Section and keeps the other 15 in get-only
 * properties, so nothing here calculates and every number arrives already computed. Each property
 * carries a ValueDescription label with its unit and format.
 */
using System;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Trade.Heating
{
    [Serializable]
    public sealed class HeatingSection : Section
    {
        /// <summary>
        /// Parameters are positional and mostly double, so swapping two of them, say massenstrom
        /// and volumenstrom, still compiles and silently stores wrong values; the order here also
        /// differs from the order the properties are declared in below.
        /// </summary>
        public HeatingSection(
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
            double auslegungstemperatur,
            double druckverlustausrohrreibung,
            double druckverlustausrohrreibungundeinzelwiderständenmitzetawert,
            double druckverlustauseinzelwiderständenmitzetawert,
            double druckverlustauseinzelwiderständenohnezetaWert,
            double temperatur,
            string gedämmt,
            double leistung,
            double massenstrom,
            double fließgeschwindigkeit,
            double rohrreibungsdruckgefälle,
            double summederwiderstandsbeiwerte,
            double umgebungstemperatur,
            double volumenstrom,
            double wandstärke)
            : base(id, cadHandles, teilstreckennummer, teilstreckentyp, medium, dimensionierungsgrundlage, winkel45, winkel90, nennweite, teilstreckeninhalt, dämmung, dämmungsprodukt, lambdadämmung, lambdarohr, gesamtlänge, rohrlänge, außendurchmesserdämmung, bauabschnitt, dämmschichtdicke, aussendurchmessermalwandstärke, aussendurchmesser, rohrfolge, innendurchmesser)
        {
            // These 15 assignments cover exactly the parameters not passed to the base; a new
            // heating value needs a parameter, an assignment here and a property.
            AuslegungsTemperatur = auslegungstemperatur;
            DruckverlustAusRohrreibung = druckverlustausrohrreibung;
            DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert = druckverlustausrohrreibungundeinzelwiderständenmitzetawert;
            DruckVerlustAusEinzelwiderständenMitZetaWert = druckverlustauseinzelwiderständenmitzetawert;
            DruckVerlustAusEinzelwiderständenOhneZetaWert = druckverlustauseinzelwiderständenohnezetaWert;
            Temperatur = temperatur;
            Gedämmt = gedämmt;
            Leistung = leistung;
            Massenstrom = massenstrom;
            Fließgeschwindigkeit = fließgeschwindigkeit;
            Rohrreibungsdruckgefälle = rohrreibungsdruckgefälle;
            SummeDerWiderstandsbeiwerte = summederwiderstandsbeiwerte;
            Umgebungstemperatur = umgebungstemperatur;
            Volumenstrom = volumenstrom;
            Wandstärke = wandstärke;
        }

        [ValueDescription("Auslegungstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double AuslegungsTemperatur { get; }

        [ValueDescription("Druckverlust Z", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustAusEinzelwiderständenMitZetaWert { get; }

        [ValueDescription("Druckverlust Einzel ohne Z", Unit = "hPa", ValueFormat = "F0")]
        public double DruckVerlustAusEinzelwiderständenOhneZetaWert { get; }

        /// <summary>
        /// The label reads l*R, pipe length times the gradient R; the value is stored as given and
        /// nothing here ties it to Rohrlänge or Rohrreibungsdruckgefälle, so keeping them
        /// consistent (10 m at 2.5 hPa/m giving 25 hPa) is left to whoever builds the section.
        /// </summary>
        [ValueDescription("Druckverlust l*R", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustAusRohrreibung { get; }

        [ValueDescription("Druckverlust l*R+Z", Unit = "hPa", ValueFormat = "F0")]
        public double DruckverlustAusRohrreibungUndEinzelwiderständenMitZetaWert { get; }

        [ValueDescription("Mittlere Fließgeschwindigkeit", Unit = "m/s", ValueFormat = "F2")]
        public double Fließgeschwindigkeit { get; }

        /// <summary>
        /// Kept as a string rather than a flag, so whatever text the caller passes is stored as is.
        /// </summary>
        [ValueDescription("Gedämmt nach EN 806")]
        public string Gedämmt { get; }

        [ValueDescription("Leistung", Unit = "W", ValueFormat = "F0")]
        public double Leistung { get; }

        /// <summary>
        /// Mass flow is in kg/h while Volumenstrom is in l/h; no conversion or consistency check
        /// between them happens in this class.
        /// </summary>
        [ValueDescription("Massenstrom", Unit = "kg/h", ValueFormat = "F1")]
        public double Massenstrom { get; }

        /// <summary>
        /// F2 keeps two decimals, so a gradient of 1.234 hPa/m formats as 1.23.
        /// </summary>
        [ValueDescription("Rohrreibungsdruckgefälle R", Unit = "hPa/m", ValueFormat = "F2")]
        public double Rohrreibungsdruckgefälle { get; }

        /// <summary>
        /// Dimensionless, hence no Unit; it is the zeta sum behind the with-zeta pressure loss but
        /// is not used to compute it here.
        /// </summary>
        [ValueDescription("Summe aller Zetawerte", ValueFormat = "F1")]
        public double SummeDerWiderstandsbeiwerte { get; }

        [ValueDescription("Fluidtemperatur", Unit = "°C", ValueFormat = "F1")]
        public double Temperatur { get; }

        [ValueDescription("Umgebungstemperatur", Unit = "°C", ValueFormat = "F1")]
        public double Umgebungstemperatur { get; }

        [ValueDescription("Volumenstrom", Unit = "l/h", ValueFormat = "F1")]
        public double Volumenstrom { get; }

        [ValueDescription("Wandstärke ohne Dämmung s", Unit = "mm", ValueFormat = "F1")]
        public double Wandstärke { get; }
    }
}
