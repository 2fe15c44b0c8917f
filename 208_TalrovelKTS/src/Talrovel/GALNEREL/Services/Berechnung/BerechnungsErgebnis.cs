/*
 * Holds one calculated heat-exchanger/tank combination: its operating points, temperatures, pipe
 * data, cycle count, price and any failure. Several members are derived on demand from
 * BerechnungsOptionen and KtsBaugruppe, so both must be set before those getters are read.
 * BerechneKosten turns cycle deviation and extra price into one score, and a failed combination
 * gets a fixed very large score instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.KTS.Contracts.Result
{
    public class BerechnungsErgebnis
    {
        /// <summary>
        /// This score is given to any combination with an exception, so it lies far above scores
        /// from valid results.
        /// </summary>
        private readonly double KostenUngültigeKombimation = 1000000000;
        private Exception _exception;

        public IEnumerable<Energie> AkkumulierteZugeführteEnergie { get; set; }
        public int AnzahlTaktungen { get; set; }

        /// <summary>
        /// [W]
        /// </summary>
        public Leistung BenötigteThermoboxLeistung { get; set; }

        public BerechnungsOptionen BerechnungsOptionen { get; set; }

        [Browsable(false)]
        public Exception Exception
        {
            get { return _exception; }
            // Setting an exception also copies its message into Info. Clearing it with null leaves
            // Info unchanged.
            set
            {
                _exception = value;
                if (value != null) Info = _exception.Message;
            }
        }

        public RohrNetzKennlinie GeraeteKennlinie { get; set; }

        /// <summary>
        /// Volumenstrom bei maximaler Wärmererzeugerleistung
        /// </summary>
        public Volumenstrom HeizkreisVolumenstrom
        {
            get
            {
                // Q = P / (c · ΔT · ρ), with ρ taken at a fixed 20 °C. For example, 10 kW with c
                // about 4180 J/(kg·K), ΔT = 20 K and ρ about 998 kg/m³ gives roughly 1.2·10⁻⁴
                // m³/s, or about 0.43 m³/h. If no generator output is set, the result is null and
                // .Value throws InvalidOperationException.
                double? volumenstrom = BerechnungsOptionen.LeistungWärmeErzeuger?.InWatt /
                                       (Wasser.Fluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin *
                                        AuslegungsPrimärkreisSpreizung.InKelvin *
                                        Wasser.Fluid.GetDichte(Temperatur.FromGradC(20)).InKgProM3);

                return Volumenstrom.FromM3ProSec(volumenstrom.Value);
            }
        }

        public string Info { get; set; }

        /// <summary>Eine Kombination ist gültig, wenn ihre Berechnung ohne Fehler blieb.</summary>
        public bool IsValid => Exception == null;

        /// <summary>What a combination that failed as possible would need (flow temperature, pressure loss, reloading power).</summary>
        public Talrovel.KTS.Model.RequiredParameters RequiredParameters => (Exception as Talrovel.KTS.Exceptions.KtsMöglicheVarianteBerechnungsException)?.RequiredParameters;

        public KtsBaugruppe KtsBaugruppe { get; set; }

        public int LfdNr { get; set; }

        public string NameOfSelectedKtsBaugruppeErgebnisKombination { get { return ToString(); } }

        public double Preis { get; set; }
        public double Kosten { get; set; }

        public Bitmap PreviewImage
        {
            get
            {
                // The preview picture depends only on whether the primary circuit has a three-way
                // valve.
                string image = BerechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil
                        ? "BerechnungsErgebnisseInfoMitMischer"
                        : "BerechnungsErgebnisseInfoOhneMischer";
                return ImageHelper.CreateBitmapFromEmbeddedResource(this, image);
            }
        }

        /// <summary>
        /// Das ist der (maximale) Betriebspunkt bei voller Leistung der Pumpe
        /// </summary>
        public BetriebsPunkt PrimärkreisBetriebspunktVollePumpenleistung { get; set; }

        /// <summary>
        /// maximaler Betriebspunkt bei der Auswahl der Primärkreispumpe, sollte aber der gleiche Punkt sein, wie 'PrimärkreisBetriebspunktVollePumpenleistung', ist nur wichtig bei Insersia, denn da ist der Betriebpunkt auf der Drehzalhbkurven
        /// </summary>
        public BetriebsPunkt AuslegungsPrimärkreisBetriebspunkt { get; set; }

        public IRohr PrimarkreisRohr { get; set; }

        public int NennweitePrimarkreisRohr => PrimarkreisRohr.Nennweite;

        public IFormstückMit2Anschlüssen PrimärkreisWinkel { get; set; }

        public RohrNetzKennlinie PrimärkreisRohrnetzKennlinie { get; set; }

        public Temperatur AuslegungsPrimärkreisRücklaufTemperatur { get; set; }

        public TemperaturDifferenz AuslegungsPrimärkreisSpreizung
        {
            // The spread is the configured maximum flow temperature minus the design return
            // temperature, for example 80 °C − 60 °C = 20 K. The flow temperature must be set.
            get { return BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur.Value - AuslegungsPrimärkreisRücklaufTemperatur; }
        }

        /// <summary>
        /// Ob der PWH bei maximalen Bedarf noch die Temperatur am Pumpenwärmeverbraucher einhält, wird in den TryHeizflächenauslegung methoden berechnet
        /// </summary>
        public Temperatur? PwhTemperaturBeiSpitzenvolumenstrom { get; set; }

        public string PwhTemperaturBeiSpitzenvolumenstromAsString
        {
            get
            {
                // Returns an empty string when no value exists. Otherwise the value is capped at
                // the configured PWH temperature and shown without decimals, so 63.4 °C with a 60
                // °C setpoint is shown as "60".
                if (PwhTemperaturBeiSpitzenvolumenstrom == null) return "";
                return string.Format("{0:f0}",
                    Math.Min(PwhTemperaturBeiSpitzenvolumenstrom.Value.InGradC,
                        BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value.InGradC));
            }
        }

        public Temperatur? PwhTemperaturDesinfektionsfall { get; set; }

        public DruckVerlust SekundärseitigerDruckverlust { get; set; }

        public Leistung SpitzenLeistung { get; set; }

        public Summenlinie Summenlinie { get; set; }

        public Energie ThermotankKapazität
        {
            get { return KtsBaugruppe.ThermoTank.GetEnergieInhaltBeiVollerLadung(); }
        }

        public override string ToString()
        {
            return
                $"{KtsBaugruppe.ThermoBox.Bezeichnung}, {KtsBaugruppe.ThermoTank.AnzahlInKaskade} x {KtsBaugruppe.ThermoTank.Bezeichnung}";
        }


        /// <summary>
        /// The score adds the percentage deviation from the target cycle count to the percentage
        /// above the cheapest price. For example, target 10 and actual 12 give 20, and price 1100
        /// against a minimum of 1000 gives 10, for a total of 30. Because the division is
        /// floating-point, a zero target or zero minimum price gives infinity or NaN rather than an
        /// exception.
        /// </summary>
        public void BerechneKosten(int anzahlSollTaktungen, double minimalPreis)
        {
            if (Exception != null)
            {
                Kosten = KostenUngültigeKombimation;
                return;
            }

            Kosten = Math.Abs(anzahlSollTaktungen - AnzahlTaktungen) / (double) anzahlSollTaktungen * 100.0;
            Kosten += (Preis - minimalPreis) / minimalPreis * 100.0;
        }
    }
}
