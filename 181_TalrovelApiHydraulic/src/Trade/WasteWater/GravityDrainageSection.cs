/*
 * Holds the results of one gravity-drainage pipe section as read-only values. The constructor
 * hands the first 27 arguments to WasteWaterSection and keeps the remaining 20 itself: slope,
 * fixture counts, venting type, flow rates, fill level and flow speeds. Nothing is calculated
 * here, and every property returns exactly what the caller passed. Each property carries a
 * ValueDescription attribute with a German label. Numeric properties also declare a unit, a
 * numeric format string and sometimes a template with {0} and {unit} slots.
 */
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Hydraulic.Identifiers;
using System;

namespace Talrovel.Api.Hydraulic.Trade.WasteWater
{
    [Serializable]
    public sealed class GravityDrainageSection : WasteWaterSection
    {

        /// <summary>
        /// Parameters are positional and many share the type Double, so swapping two of them
        /// compiles without error and stores a value under the wrong property. Callers must keep
        /// this exact order. The first 27 go unchanged to WasteWaterSection, and gefälle through
        /// zulässigerabwasserabflussqmax are kept here.
        /// </summary>
        public GravityDrainageSection(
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
        Double gefälle,
        Double höhenunterschied,
        Int32 anzahlküchenspülen,
        Int32 anzahlwcs,
        String belüftungstyp,
        Double dauerabflussqc,
        Double gesamtabwasserabflussqtot,
        Double istströmungsgeschwindigkeit,
        Double istfüllhöhe,
        Double istfüllungsgrad,
        Double maximaleranschlusswert,
        Double mindestfließgeschwindigkeit,
        Double pumpenförderstromqp,
        Double regenwasserabflussqr,
        Double mindestabflussvermögenNotentwässerungQnot,
        Double schmutzwasserabflussqww,
        Double fettAbflussQs,
        Double summeanschlusswerte,
        Double sollfüllungsgrad,
        Double zulässigerabwasserabflussqmax)
        : base(id, cadHandles, teilstreckennummer, teilstreckentyp, medium, dimensionierungsgrundlage, winkel45, winkel90, nennweite, teilstreckeninhalt, dämmung, dämmungsprodukt, lambdadämmung, lambdarohr, gesamtlänge, rohrlänge, außendurchmesserdämmung, bauabschnitt, dämmschichtdicke, aussendurchmessermalwandstärke, aussendurchmesser, rohrfolge, innendurchmesser, winkel15, winkel30, winkel70, wandstärke)
        {
            // Assignments run in a different order than the parameter list, but each pairs with
            // its own same-named parameter. Get-only auto-properties can only be set here, so the
            // object never changes after construction.
            Gefälle = gefälle;
            Höhenunterschied = höhenunterschied;
            AnzahlKüchenspülen = anzahlküchenspülen;
            AnzahlWCs = anzahlwcs;
            BelüftungsTyp = belüftungstyp;
            DauerAbflussQc = dauerabflussqc;
            GesamtAbwasserAbflussQtot = gesamtabwasserabflussqtot;
            IstStrömungsGeschwindigkeit = istströmungsgeschwindigkeit;
            IstFüllhöhe = istfüllhöhe;
            IstFüllungsgrad = istfüllungsgrad;
            MaximalerAnschlussWert = maximaleranschlusswert;
            MindestFließgeschwindigkeit = mindestfließgeschwindigkeit;
            PumpenFörderstromQp = pumpenförderstromqp;
            RegenwasserAbflussQr = regenwasserabflussqr;
            MindestabflussvermögenNotentwässerungQnot = mindestabflussvermögenNotentwässerungQnot;
            SchmutzwasserAbflussQww = schmutzwasserabflussqww;
            FettAbflussQs = fettAbflussQs;
            SummeAnschlusswerte = summeanschlusswerte;
            SollFüllungsgrad = sollfüllungsgrad;
            ZulässigerAbwasserabflussQmax = zulässigerabwasserabflussqmax;

        }

        /// <summary>
        /// Counts declare only a label, with no Unit or ValueFormat.
        /// </summary>
        [ValueDescription("Anzahl Küchenspülen")]
        public Int32 AnzahlKüchenspülen { get; }

        [ValueDescription("Anzahl WCs")]
        public Int32 AnzahlWCs { get; }

        [ValueDescription("Belüftungstyp")]
        public String BelüftungsTyp { get; }

        /// <summary>
        /// F2 is the .NET fixed-point format with two decimals. With {0} as 1.23 and {unit} as l/s,
        /// the template reads Qc=1.23l/s.
        /// </summary>
        [ValueDescription("Dauer-Abfluss Qc (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qc={0}{unit}")]
        public Double DauerAbflussQc { get; }

        /// <summary>
        /// Slope is held in cm/m, not percent or m/m, so a value of 1.5 means 1.5 cm of fall per
        /// metre of run.
        /// </summary>
        [ValueDescription("Gefälle (cm/m)", Unit = "cm/m", ValueFormat = "F2", Fullformat = "J={0}{unit}")]
        public Double Gefälle { get; }

        [ValueDescription("Gesamter Abfluss Qtot (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qtot={0}{unit}")]
        public Double GesamtAbwasserAbflussQtot { get; }

        /// <summary>
        /// Uses one decimal (F1) in cm, unlike the two-decimal flow values, and its template prefix
        /// is dHj.
        /// </summary>
        [ValueDescription("Höhenunterschied durch Gefälle (cm)", Unit = "cm", ValueFormat = "F1", Fullformat = "dHj={0}{unit}")]
        public Double Höhenunterschied { get; }

        /// <summary>
        /// Fill height is in millimetres with one decimal and has no Fullformat. The fill ratio
        /// below is unitless with two decimals.
        /// </summary>
        [ValueDescription("Ist-Füllhöhe (mm)", Unit = "mm", ValueFormat = "F1")]
        public Double IstFüllhöhe { get; }

        [ValueDescription("Ist-Füllungsgrad", ValueFormat = "F2")]
        public Double IstFüllungsgrad { get; }

        [ValueDescription("Ist-Fließgeschwindigkeit (m/s)", Unit = "m/s", ValueFormat = "F2")]
        public Double IstStrömungsGeschwindigkeit { get; }

        /// <summary>
        /// Its template prefix is DU, the same letters as the Summe DU template of
        /// SummeAnschlusswerte, so the two differ only by that word in templated output.
        /// </summary>
        [ValueDescription("Maximaler Anschlusswert (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "DU={0}{unit}")]
        public Double MaximalerAnschlussWert { get; }

        [ValueDescription("Mindest-Fließgeschwindigkeit (m/s)", Unit = "m/s", ValueFormat = "F2")]
        public Double MindestFließgeschwindigkeit { get; }

        [ValueDescription("Pumpen-Förderstrom Qp (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qp={0}{unit}")]
        public Double PumpenFörderstromQp { get; }

        [ValueDescription("Regenwasser-Abfluss Qr (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qr={0}{unit}")]
        public Double RegenwasserAbflussQr { get; }

        [ValueDescription("Mindestabflussvermögen Notentwässerung Qnot (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qnot={0}{unit}")]
        public Double MindestabflussvermögenNotentwässerungQnot { get; }

        [ValueDescription("Schmutzwasser-Abfluss Qww (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qww={0}{unit}")]
        public Double SchmutzwasserAbflussQww { get; }

        /// <summary>
        /// Named SollFüllungsgrad in code but labelled Zul. Füllungsgrad. It is a unitless ratio
        /// with two decimals, like IstFüllungsgrad.
        /// </summary>
        [ValueDescription("Zul. Füllungsgrad", ValueFormat = "F2")]
        public Double SollFüllungsgrad { get; }

        [ValueDescription("Summe Anschlusswerte (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Summe DU={0}{unit}")]
        public Double SummeAnschlusswerte { get; }

        /// <summary>
        /// Has no Fullformat, unlike most of the other l/s flows here, so only label, unit and F2
        /// are declared.
        /// </summary>
        [ValueDescription("Zulässiger Abfluss Qmax (l/s)", Unit = "l/s", ValueFormat = "F2")]
        public Double ZulässigerAbwasserabflussQmax { get; }

        /// <summary>
        /// Set from the fettAbflussQs parameter, which sits between schmutzwasserabflussqww and
        /// summeanschlusswerte in the constructor list rather than next to the other Q flows.
        /// </summary>
        [ValueDescription("Fett Abfluss Qs (l/s)", Unit = "l/s", ValueFormat = "F2", Fullformat = "Qs={0}{unit}")]
        public Double FettAbflussQs { get; }
    }
}
