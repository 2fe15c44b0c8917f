/*
 * Computes the heating-circuit hydraulics of the hot-water station. A Teilstrecke collects
 * straight pipe, kv-rated parts for ThermoBox, ThermoTank and an optional three-way valve, and one
 * lumped zeta part for the elbows, and sums their pressure losses at a given flow.
 * BerechneRohrnetzKennlinie evaluates that sum at the middle of the pump's flow range to build a
 * network curve. BerechneBetriebspunkt intersects a pump curve with such a curve by root finding.
 * PrimärkreisOptionen holds the choices for pipe length, elbow count and valve, and notifies on
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Algorithms;
using Talrovel.Common.Physics.Extensions;
using static Talrovel.Common.Physics.Fluids.Wasser;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Products;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.ObjectModel;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.KTS.Services.Berechnung.Hydraulik
{
    public class ThermoboxHydraulikBerechnungsService
    {
        private readonly IProductData _productData;

        public ThermoboxHydraulikBerechnungsService(IProductData productData)
        {
            _productData = productData;
        }

        /// <summary>
        /// Finds the flow where pump head equals network loss by running Brent on their difference,
        /// searching only between the pump curve's XMin and XMax with tolerance 1e-6; x is read as
        /// m³/s and the loss there as Pa.
        /// </summary>
        internal BetriebsPunkt BerechneBetriebspunkt(Kennlinie pumpenKennlinie, Kennlinie rohrnetzKennlinie)
        {
            // A missing curve of either kind ends the calculation with a KtsBerechnungsException.
            if (pumpenKennlinie == null || rohrnetzKennlinie == null)
            {
                throw new KtsBerechnungsException("Der Betriebspunkt des Primärkreises kann nicht ermittelt werden, weil die Pumpenkennlinie nicht plausibel ist.");
            }

            double solution = RootFindingAlgorithm.Brent(x => pumpenKennlinie.ErzeugendeFunktion(x) - rohrnetzKennlinie.ErzeugendeFunktion(x),
                pumpenKennlinie.XMin, pumpenKennlinie.XMax, 1e-6, 0);
            double yWert = rohrnetzKennlinie.ErzeugendeFunktion(solution);

            return new BetriebsPunkt(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom.FromM3ProSec(solution), Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust.FromPa(yWert));
        }

        /// <summary>
        /// The given pipe type supplies diameter and roughness for the straight pipe and the
        /// elbows; the losses of all parts are summed at the same flow.
        /// </summary>
        internal Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckabfall(KtsBaugruppe ktsBaugruppe, PrimärkreisOptionen primärkreisOptionen, Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom, IRohr rohr, IFormstückMit2Anschlüssen formstück)
        {
            Teilstrecke teilstrecke = new Teilstrecke
            {
                Rohr = rohr
            };
            // Parts are added through AddBauteil so that each gets its Teilstrecke back-reference;
            // Rohr and zeta parts read the pipe's inner diameter through it.
            teilstrecke.AddBauteil(new Rohr
            {
                Länge = primärkreisOptionen.Rohrlänge
            });
            teilstrecke.AddBauteil(new EinbauteilMitKvWert { Name = "ThermoBox", KvWert = ktsBaugruppe.ThermoBox.KvWert });
            teilstrecke.AddBauteil(new EinbauteilMitKvWert { Name = "ThermoTank", KvWert = ktsBaugruppe.ThermoTank.KvWert });

            // The valve is chosen by the pipe's nominal size; if none fits, the calculation stops
            // with an exception instead of leaving the valve out.
            if (primärkreisOptionen.MitDreiwegeVentil)
            {
                IRegelungsArmaturMitAntrieb dreiwegeVentil = GetDreiwegeMischer(_productData, teilstrecke.Rohr.Nennweite);
                if (dreiwegeVentil == null)
                {
                    throw new KtsBerechnungsException(string.Format("Kein passendes Dreiwegeventil in DN {0} gefunden.", teilstrecke.Rohr.Nennweite));
                }
                teilstrecke.AddBauteil(new EinbauteilMitKvWert { Name = "DreiwegeVentil", KvWert = dreiwegeVentil.KvsWert.Value });
            }

            // All elbows form one zeta part whose zeta is the single fitting value times the
            // count, e.g. 0.3 × 8 default elbows gives 2.4; with zero elbows no part is added.
            if (primärkreisOptionen.AnzahlWinkel > 0)
            {
                teilstrecke.AddBauteil(new EinbauteilMitZetaWert
                {
                    Name = "Winkel90Grad",
                    ZetaWert = formstück.ZetaWert * primärkreisOptionen.AnzahlWinkel
                });
            }
            return teilstrecke.BerechneDruckabfall(volumenstrom);
        }

        /// <summary>
        /// Reads the single product series of the three-way valve group and returns the valve whose
        /// nominal size matches; a DN 25 request also accepts DN 32. No match returns null, while
        /// more than one match, or more than one series, makes Single or SingleOrDefault throw.
        /// </summary>
        public static IRegelungsArmaturMitAntrieb GetDreiwegeMischer(IProductData productData, int nennweite)
        {
            return productData.ProduktfolgenGruppenRepository.TryGetProduktfolgenGruppe("KTS-3_WEGE_VENTIL")
                                                           .Produktfolgen
                                                           .Single()
                                                           .Produkte.Select(p => productData.TechnischeDatenRepository.GetProdukt<IRegelungsArmaturMitAntrieb>(p.DatanormLink))
                                                           .SingleOrDefault(m => m.Nennweite == nennweite || ((nennweite == 25) && (m.Nennweite == 32)));
        }

        //Annahme wie bei der Anlagenberechnung
        internal RohrNetzKennlinie BerechneGeraeteKennlinie(KtsBaugruppe ktsBaugruppe)
        {
            // Reference point at the middle of the pump curve's flow range, e.g. XMin 0.0002 and
            // XMax 0.001 m³/s give 0.0006 m³/s. Only the ThermoBox kv value sets the loss there, and the
            // curve runs from zero to the pump's maximum flow.
            var mittlererPumpenVolumenstrom =
                (ktsBaugruppe.ThermoBox.PumpenKennlinie.XMax + ktsBaugruppe.ThermoBox.PumpenKennlinie.XMin) / 2;
            var minVolumenstrom = Volumenstrom.FromM3ProSec(mittlererPumpenVolumenstrom);
            var minDruckabfall = HydraulicCalculator.BerechneDruckverlust(ktsBaugruppe.ThermoBox.KvWert, minVolumenstrom);

            var maxVolumenstrom = Volumenstrom.FromM3ProSec(ktsBaugruppe.ThermoBox.PumpenKennlinie.XMax);
            return new RohrNetzKennlinie(new BetriebsPunkt(Volumenstrom.FromM3ProSec(mittlererPumpenVolumenstrom), minDruckabfall),
                Volumenstrom.FromLtrProH(0), maxVolumenstrom);
        }

        /// <summary>
        /// Builds the network curve from one operating point: the full circuit loss at the middle
        /// of the pump range, e.g. 0.0002 and 0.001 m³/s give 0.0006 m³/s, with the curve limited
        /// to that range.
        /// </summary>
        internal RohrNetzKennlinie BerechneRohrnetzKennlinie(KtsBaugruppe ktsBaugruppe, PrimärkreisOptionen primärkreisOptionen, IRohr rohr, IFormstückMit2Anschlüssen formstück)
        {
            var minPumpenvolumenstrom = Volumenstrom.FromM3ProSec(ktsBaugruppe.ThermoBox.PumpenKennlinie.XMin);
            var maxPumpenvolumenstrom = Volumenstrom.FromM3ProSec(ktsBaugruppe.ThermoBox.PumpenKennlinie.XMax);
            Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom operatingVolumenstrom = (minPumpenvolumenstrom + maxPumpenvolumenstrom) / 2;

            var operatingDruckabfall = BerechneDruckabfall(ktsBaugruppe, primärkreisOptionen, operatingVolumenstrom, rohr, formstück);

            return new RohrNetzKennlinie(new BetriebsPunkt(operatingVolumenstrom, operatingDruckabfall), minPumpenvolumenstrom, maxPumpenvolumenstrom);
        }
    }

    /// <summary>
    /// Defaults are 8 elbows, 8 m of pipe and a three-way valve. Only AnzahlWinkel,
    /// MitDreiwegeVentil and Rohrlänge raise PropertyChanged, and only when the value actually
    /// changes, while RohrFolgeId and RohrartBezeichnung change silently.
    /// </summary>
    public class PrimärkreisOptionen : INotifyPropertyChanged
    {
        public const string DefaultRohrFolgeId = "76";

        public string RohrFolgeId { get; set; } = DefaultRohrFolgeId;

        public int AnzahlWinkel
        {
            get => _anzahlWinkel;
            set
            {
                if (_anzahlWinkel != value)
                {
                    _anzahlWinkel = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool MitDreiwegeVentil
        {
            get => _mitDreiwegeVentil;
            set
            {
                if (_mitDreiwegeVentil != value)
                {
                    _mitDreiwegeVentil = value;
                    OnPropertyChanged();
                }
            }
        }

        public Länge Rohrlänge
        {
            get => _rohrlänge;
            set
            {
                if (_rohrlänge != value)
                {
                    _rohrlänge = value;
                    OnPropertyChanged();
                }
            }
        }

        public string RohrartBezeichnung { get; set; }

        private int _anzahlWinkel = 8;
        private Talrovel.Common.Domaintypes.Geometrie.Länge _rohrlänge = Talrovel.Common.Domaintypes.Geometrie.Länge.FromMeter(8);
        private bool _mitDreiwegeVentil = true;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setters pass no argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Each part computes its own loss for a given flow. Teilstrecke must be set by AddBauteil
    /// before parts that need the pipe diameter are evaluated, otherwise reading Teilstrecke.Rohr
    /// throws a NullReferenceException.
    /// </summary>
    internal abstract class Einbauteil
    {
        public abstract Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckabfall(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom);

        public string Name { get; set; }

        public Teilstrecke Teilstrecke { get; set; }
    }

    internal class EinbauteilMitKvWert : Einbauteil
    {
        public Talrovel.Common.Domaintypes.Hydraulik.KvWert KvWert { get; set; }

        public override Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckabfall(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom)
        {
            return HydraulicCalculator.BerechneDruckverlust(KvWert, volumenstrom);
        }
    }

    internal class EinbauteilMitZetaWert : Einbauteil
    {
        public Talrovel.Common.Domaintypes.Hydraulik.ZetaWert ZetaWert { get; set; }

        /// <summary>
        /// Velocity follows from the flow and the pipe's inner cross-section; the density is always
        /// taken at 10 °C, whatever the actual water temperature.
        /// </summary>
        public override Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckabfall(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom)
        {
            var dichte = Fluid.GetDichte(Talrovel.Common.Domaintypes.Thermodynamik.Temperatur.FromGradC(10));
            return HydraulicCalculator.BerechneDruckverlust(ZetaWert, volumenstrom.GetStrömungsGeschwindigkeit(Teilstrecke.Rohr.Innendurchmesser.Querschnitt), dichte);
        }
    }

    internal class Rohr : Einbauteil
    {
        public Länge Länge { get; set; }

        public override Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckabfall(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom)
        {
            // Loss is the pipe's R-value in hPa per metre at this velocity and roughness, times
            // the length in metres, e.g. 2 hPa/m over 8 m gives 16 hPa.
            var geschwindigkeit = volumenstrom.GetStrömungsGeschwindigkeit(Teilstrecke.Rohr.Innendurchmesser.Querschnitt);
            var rWert = Fluid.GetRwertRohr(Teilstrecke.Rohr.Innendurchmesser, geschwindigkeit, Teilstrecke.Rohr.Rohrrauhigkeit.InMilliMeter);
            return Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust.FromHPa(Länge.InMeter * rWert.InHPaProM);
        }
    }

    internal class Teilstrecke
    {
        public IRohr Rohr { get; set; }

        private readonly List<Einbauteil> _einbauteile;

        public Teilstrecke()
        {
            _einbauteile = new List<Einbauteil>();
        }

        public IEnumerable<Einbauteil> Einbauteile => _einbauteile;

        /// <summary>
        /// The route's loss is the plain sum of each part's loss at the same flow, so all parts are
        /// treated as in series.
        /// </summary>
        public Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust BerechneDruckabfall(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom volumenstrom)
        {
            return Einbauteile.Select(bauteil => bauteil.BerechneDruckabfall(volumenstrom)).Sum();
        }

        /// <summary>
        /// Sets the back-reference so that parts can reach the route's pipe.
        /// </summary>
        internal void AddBauteil(Einbauteil einbauteil)
        {
            _einbauteile.Add(einbauteil);
            einbauteil.Teilstrecke = this;
        }
    }
}
