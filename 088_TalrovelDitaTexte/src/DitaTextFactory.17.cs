/*
 * Builds ready-made message texts for drinking-water installation checks. Each one is a DitaText
 * that pairs a one-line summary with an XHTML detail document and a fixed key. Every method is
 * static and takes only strings, or nothing, which it formats into fixed English templates, so
 * there is no shared state and no required call order. Most checks come as a pair of methods, one
 * for the missing case and one for the present case, whose texts differ only in wording. The
 * summary usually ends with a bracketed source tag that the detail text leaves out.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Factory-Klasse zum Erstellen von Meldungstexten.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that no sampling point is present after the given house water meter. The meter
        /// label goes unchanged into both texts, and under C# interpolation a null label becomes an
        /// empty string, leaving a gap such as "water meter  not available".
        /// </summary>
        public static DitaText TW_ProbenahmestelleNachHauswasserzählerNichtVorhanden(string wasserzaehler)
        {
            // DitaText takes its arguments in the order summary, detail document, key. The key
            // literal repeats the method name, so renaming the method does not change the key, and
            // any change to the key must be made here by hand.
            return new DitaText($"PWC sampling point according to water meter {wasserzaehler} not available. [TELVIRO]",
            CreateXhtmlDocument($"PWC sampling point by water meter {wasserzaehler} not available."),
            "TW_ProbenahmestelleNachHauswasserzählerNichtVorhanden");
        }
        /// <summary>
        /// Present-case counterpart of the method above, with the same summary tag and key pattern;
        /// only "not available" becomes "available".
        /// </summary>
        public static DitaText TW_ProbenahmestelleNachHauswasserzählerVorhanden(string wasserzaehler)
        {
            return new DitaText($"PWC sampling point according to water meter {wasserzaehler} available. [TELVIRO]",
            CreateXhtmlDocument($"PWC sampling point by water meter {wasserzaehler} available."),
            "TW_ProbenahmestelleNachHauswasserzählerVorhanden");
        }
        /// <summary>
        /// The water heater name goes into both texts. For "WH1" the summary reads "PWC sampling
        /// point at the inlet of WH1 not available." followed by the bracketed standard reference,
        /// while the detail stops after "available.".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            return new DitaText($"PWC sampling point at the inlet of {trinkwassererwärmer} not available. [DIN 1988-200 | Para. 3.9]",
            CreateXhtmlDocument($"PWC sampling point at the inlet of {trinkwassererwärmer} not available."),
            "TW_PwcProbenahmestelleEintrittTweNichtVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            return new DitaText($"PWC sampling point available at the inlet of {trinkwassererwärmer}. [DIN 1988-200 | Para. 3.9]",
            CreateXhtmlDocument($"PWC sampling point available at the inlet of {trinkwassererwärmer}."),
            "TW_PwcProbenahmestelleEintrittTweVorhanden");
        }
        /// <summary>
        /// Pressure booster checks come in two pairs, one for the point after the system and one
        /// further down for the point before it. All four methods take the system's label as their
        /// only argument.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText($"PWC sampling point according to pressure booster system {druckerhöhungsanlage} not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point after pressure booster system {druckerhöhungsanlage} not available."),
            "TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText($"PWC sampling point according to pressure boosting system {druckerhöhungsanlage} available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point after pressure booster system {druckerhöhungsanlage} available."),
            "TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
        }
        /// <summary>
        /// Water softener checks mirror the pressure booster ones, with "after" and "upstream"
        /// variants, each with a missing and a present case, all citing the same bracketed
        /// reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText($"PWC sampling point After water softening system {wasserenthärtungsanlage} not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point After water softener {wasserenthärtungsanlage} not available."),
            "TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText($"PWC sampling point according to water softening system {wasserenthärtungsanlage} available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point after water softener {wasserenthärtungsanlage} available."),
            "TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
        }
        /// <summary>
        /// Unlike the house-meter pair at the top, this pair cites a standard paragraph instead of
        /// the product tag. The same meter label can therefore produce two distinct messages with
        /// distinct keys, depending on which pair the caller picks.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
        {
            return new DitaText($"PWC sampling point according to water meter {wasserzaehler} not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point according to water meter {wasserzaehler} not available."),
            "TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
        {
            return new DitaText($"PWC sampling point according to water meter {wasserzaehler} available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point according to water meter {wasserzaehler} available."),
            "TW_PwcProbenahmestelleNachWasserzählerVorhanden");
        }
        /// <summary>
        /// Upstream counterpart of the pressure booster pair above, with the same label argument
        /// and bracketed reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText($"PWC sampling point before pressure boosting system {druckerhöhungsanlage} not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point upstream of pressure booster system {druckerhöhungsanlage} not available."),
            "TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText($"PWC sampling point upstream of pressure boosting system {druckerhöhungsanlage} available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point upstream of pressure booster system {druckerhöhungsanlage} available."),
            "TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText($"PWC sampling point upstream of water softener {wasserenthärtungsanlage} not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point upstream of water softener {wasserenthärtungsanlage} not available."),
            "TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden");
        }
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText($"PWC sampling point upstream of water softener {wasserenthärtungsanlage} available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWC sampling point upstream of water softener {wasserenthärtungsanlage} available."),
            "TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden");
        }
        /// <summary>
        /// Hot-water circulation checks take a section number rather than a component name. The
        /// template wraps the value as "(TS no.: …)", so passing "12" gives "(TS no.: 12)", and the
        /// caller should not add the prefix itself.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
        {
            return new DitaText($"PWH-C sampling point for connection to circulation manifold (TS no.: {teilstreckennummer}) not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWH-C sampling point for connection to circulation manifold (TS no.: {teilstreckennummer}) not available."),
            "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden");
        }
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
        {
            return new DitaText($"PWH-C sampling point available for connection to circulation manifold (TS no.: {teilstreckennummer}). [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWH-C sampling point for connection to circulation manifold (TS no.: {teilstreckennummer}) available."),
            "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden");
        }
        /// <summary>
        /// Uses the same section-number wrapping as the manifold pair, here for the least
        /// favourable circulation circuit.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
        {
            return new DitaText($"PWH-C sampling cell in the least favourable circulation circuit (TS no.: {teilstreckennummer}) not available. [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWH-C sampling cell in the least favourable circulation circuit (TS no.: {teilstreckennummer}) not available."),
            "TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden");
        }
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
        {
            return new DitaText($"PWH-C sampling cell available in the least favourable circulation circuit (TS no.: {teilstreckennummer}). [DIN EN 806-2 | Para. 12.2.5]",
            CreateXhtmlDocument($"PWH-C sampling cell present in the least favourable circulation circuit (TS no.: {teilstreckennummer})."),
            "TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden");
        }
        /// <summary>
        /// The pump label is inserted as given. The summary says "before" and the detail says
        /// "upstream of" for the same position.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
        {
            return new DitaText($"PWH-C sampling point before circulation pump {pumpe} not available. [DIN 1988-200 | Para. 3.9]",
            CreateXhtmlDocument($"PWH-C sampling point upstream of circulation pump {pumpe} not available."),
            "TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden");
        }
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
        {
            return new DitaText($"PWH-C sampling point before circulation pump {pumpe} available. [DIN 1988-200 | Para. 3.9]",
            CreateXhtmlDocument($"PWH-C sampling point upstream of circulation pump {pumpe} available."),
            "TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden");
        }
        /// <summary>
        /// Hot-water outlet counterpart to the cold-water inlet pair for the water heater, using
        /// the same heater label argument.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            return new DitaText($"PWH sampling point at the outlet of {trinkwassererwärmer} not available. [DIN 1988-200 | Para. 3.9]",
            CreateXhtmlDocument($"PWH sampling point at the outlet of {trinkwassererwärmer} not available."),
            "TW_PwhProbenahmestelleAustrittTweNichtVorhanden");
        }
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
        {
            return new DitaText($"PWH sampling point available at the outlet of {trinkwassererwärmer}. [DIN 1988-200 | Para. 3.9]",
            CreateXhtmlDocument($"PWH sampling point at the outlet of {trinkwassererwärmer} available."),
            "TW_PwhProbenahmestelleAustrittTweVorhanden");
        }
        /// <summary>
        /// Both arguments are pre-formatted strings inserted into the summary only. The template
        /// itself supplies the " %" after the share, so a caller passing "0.5" and "40" gets
        /// "...extraction of 0.5 or 40 % of the V behind the flow splitter." The detail text
        /// ignores both arguments.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
        {
            // The detail is a verbatim interpolated string with no placeholders, so its line
            // breaks and indentation pass into the XHTML unchanged. It groups check questions
            // under three headings, each followed by a ul list. Because the string is still
            // interpolated, a literal brace added here would need doubling.
            return new DitaText($"A turbulent flow through the ring results from a downstream extraction of {erforderlicherVolumenstrom} or {erreichterAnteil} % of the V behind the flow splitter. [TELVIRO]",
            CreateXhtmlDocument($@"Please check: Geometric design <ul>
  <li>Does the pipe routing in the drawing correspond to that actually planned?</li>
  <li>Can rings be split to reduce the ring lengths?</li>
  <li>How many consumers are supplied by the ring line, if necessary use a stub with automatic flushing device?</li>
</ul>Reduce resistances in the ring <ul>
  <li>Have all lengths, deflections and water inlet temperatures (house connection) been entered correctly?</li>
  <li>Has the pipe material that is to be used been set?</li>
  <li>Is the pipe material installed in rods or rolls?</li>
  <li>Will bends or fittings be used?</li>
  <li>Are the T-pieces planned according to their flow direction? T-piece in the passage or T-piece in the outlet?</li>
  <li>Analyse the pressure losses within the ring main and, if necessary, reduce the flow velocities in the ring main.</li>
</ul>Increase downstream tapping <ul>
  <li>Select the flow rate limiter on the automatic flushing device.</li>
  <li>Connect permanent consumers downstream of the ring.</li>
</ul>"),
            "TW_RingNichtTurbulentDurchstroemt");
        }
        /// <summary>
        /// Variant for a ring fed by a flushing device. Only the required volume flow is inserted,
        /// the summary carries no bracketed tag, and the detail repeats the same three check lists
        /// as the method above.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
        {
            // The two detail strings are separate copies, so editing a check item means changing
            // both methods to keep the messages alike.
            return new DitaText($"A turbulent flow through the ring results from a flushing volume flow of {erforderlicherVolumenstrom}).",
            CreateXhtmlDocument($@"Please check: Geometric design     <ul>
  <li>Does the pipe routing in the drawing correspond to that actually planned?</li>
  <li>Can rings be split to reduce the ring lengths?</li>
  <li>How many consumers are supplied by the ring line, if necessary use stub with automatic flushing device?</li>
</ul>Reduce resistances in the ring    <ul>
  <li>Have all lengths, deflections and water inlet temperatures (house connection) been entered correctly?</li>
  <li>Has the pipe material that is to be used been set?</li>
  <li>Is the pipe material installed in rods or rolls?</li>
  <li>Will bends or fittings be used?</li>
  <li>Are the T-pieces planned according to their flow direction? T-piece in the passage or T-piece in the outlet?</li>
  <li>Analyse the pressure losses within the ring main and, if necessary, reduce the flow velocities in the ring main.</li>
</ul>Increase downstream tapping     <ul>
  <li>Select the flow rate limiter on the automatic flushing device.</li>
  <li>Connect permanent consumers downstream of the ring.</li>
</ul>"),
            "TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung");
        }
        /// <summary>
        /// Takes no arguments, so every call yields the same text. The $ prefix has no placeholder
        /// here and changes nothing.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt()
        {
            return new DitaText($"Shut-off valves are not provided directly upstream and downstream of the pipe separator for maintenance work. [TELVIRO]",
            CreateXhtmlDocument($"Telviro recommends planning a shut-off for maintenance work upstream and downstream of a pipe separator."),
            "TW_RohrTrennerAbsperrungFehlt");
        }

        /// <summary>
        /// Also parameterless. The summary states a requirement, while the detail phrases it as a
        /// recommendation.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation()
        {
            return new DitaText($"Dirt traps must be provided directly upstream of a separating station. [TELVIRO]",
            CreateXhtmlDocument($"Telviro recommends planning a dirt trap upstream of a separating station."),
            "TW_SchmutzfaengerVorTrennstation");
        }
        /// <summary>
        /// The circulation system's name appears in single quotes in the summary only. The detail
        /// is a fixed prompt, and neither text carries a bracketed source tag.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
        {
            return new DitaText($"The simulation has not yet been carried out for the statically regulated circulation system '{zirkulationsAnlage}'.",
            CreateXhtmlDocument($"Please check the circulation in the simulation."),
            "TW_Simualtionspflicht_statisch");
        }
    }
}
