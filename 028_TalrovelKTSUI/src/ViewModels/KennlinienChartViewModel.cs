/*
 * Turns a pump's characteristic curve, a pipe network curve and a device resistance curve into
 * chart series in l/h and hPa. ShowPumpenKennLinie is the single entry point: it fills every
 * series and operating-point value through property setters, and each setter raises
 * PropertyChanged for bindings. The operating point is drawn as two vertical segments at its flow,
 * which split the total pressure loss into a device share and a network share. The computed
 * getters read values filled by that call, so they are usable only after it has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.KTS.ObjectModel;
using Telerik.Charting;

namespace Talrovel.KTS.UI.ViewModels
{
    public class KennlinienChartViewModel : ChartAxisProperties
    {
        #region Fields

        private List<WertePaar> _betriebspunktGeraet;

        private List<WertePaar> _betriebspunktRohrnetz;

        private double _betriebspunktRohrnetzVolumenstromInLtrProH;

        private IEnumerable<WertePaar> _geraeteKennLinie;

        private double _gesamtDruckverlustInHPa;

        private string _pumpenbezeichnung;

        private List<WertePaar> _pumpenkennLinie;

        private IEnumerable<WertePaar> _pumpenBereich;

        private IEnumerable<WertePaar> _rohrnetzKennLinie;

        private BetriebsPunkt _maximalBetriebsPunkt;

        private DruckVerlust _maximalGeraetDruckverlust;

        #endregion Fields

        #region Properties

        public List<WertePaar> BetriebspunktGeraet
        {
            get => _betriebspunktGeraet;
            set
            {
                _betriebspunktGeraet = value;
                OnPropertyChanged(nameof(BetriebspunktGeraet));
            }
        }

        /// <summary>
        /// Valid only after ShowPumpenKennLinie has set the one-element list; this getter reads
        /// that single point.
        /// </summary>
        public double BetriebspunktGeraetDruckverlustInHPa => BetriebspunktGeraet[0].Y;

		public double BetriebspunktGeraetVolumenstromInLtrProH => BetriebspunktGeraet[0].X;

		public List<WertePaar> BetriebspunktRohrnetz
		{
			get => _betriebspunktRohrnetz;
			set
			{
                _betriebspunktRohrnetz = value;
				OnPropertyChanged(nameof(BetriebspunktRohrnetz));
			}
		}

		public double BetriebspunktRohrnetzVolumenstromInLtrProH
		{
			get => _betriebspunktRohrnetzVolumenstromInLtrProH;
			set
			{
                _betriebspunktRohrnetzVolumenstromInLtrProH = value;
				OnPropertyChanged(nameof(BetriebspunktRohrnetzVolumenstromInLtrProH));
			}
		}

        public BetriebsPunkt MaximalBetriebsPunkt
		{
			get => _maximalBetriebsPunkt;
			set
			{
                _maximalBetriebsPunkt = value;
				OnPropertyChanged(nameof(MaximalBetriebsPunkt));
			}
		}

        public DruckVerlust MaximalGeraetDruckverlust
		{
			get => _maximalGeraetDruckverlust;
			set
			{
                _maximalGeraetDruckverlust = value;
				OnPropertyChanged(nameof(MaximalGeraetDruckverlust));
			}
		}

        /// <summary>
        /// Network share of the operating loss: for example, a total of 300 hPa with 120 hPa
        /// through the device leaves 180 hPa for the pipe network.
        /// </summary>
        public double DruckverlustRohrnetzInHPa => GesamtDruckverlustInHPa - BetriebspunktGeraetDruckverlustInHPa;

		/// <summary>
		/// The same split at the maximum operating point, using the device loss stored for its
		/// flow; both properties must be set first.
		/// </summary>
		public DruckVerlust MaximalRohrnetzDruckVerlust => MaximalBetriebsPunkt.DruckVerlust - MaximalGeraetDruckverlust;

        public IEnumerable<WertePaar> GeraeteKennLinie
        {
            get => _geraeteKennLinie;
            set
            {
                _geraeteKennLinie = value;
                OnPropertyChanged(nameof(GeraeteKennLinie));
            }
        }

        public double GesamtDruckverlustInHPa
        {
            get => _gesamtDruckverlustInHPa;
            set
            {
                _gesamtDruckverlustInHPa = value;
                OnPropertyChanged(nameof(GesamtDruckverlustInHPa));
            }
        }

        /// <summary>
        /// Set only by ShowPumpenKennLinie, and unlike the other series it raises no change
        /// notification.
        /// </summary>
        public List<ScatterDataPoint> ObereGerade { get; set; }

        public string Pumpenbezeichnung
        {
            get => _pumpenbezeichnung;
            set
            {
                if (_pumpenbezeichnung != value)
                {
                    _pumpenbezeichnung = value;
                    OnPropertyChanged(nameof(Pumpenbezeichnung));
                }
            }
        }

        public List<WertePaar> PumpenkennLinie
        {
            get => _pumpenkennLinie;
            set
            {
                // Builds a fresh list, so the caller's points stay unconverted. Incoming X is read
                // as m³/s and Y as a raw Druck value; for example, X = 0.001 becomes 3600 l/h.
                _pumpenkennLinie = new List<WertePaar>();
                foreach (var item in value)
                {
                    var volumenstrom = Volumenstrom.FromM3ProSec(item.X).InLtrProH;

                    var druck = new Druck(item.Y).InHPa;

                    _pumpenkennLinie.Add(new WertePaar(volumenstrom, druck));
                }

                // Passes 0 and the highest converted pressure to the base class scaling; an empty
                // input makes Max throw.
                BerechneSkalierung(0, _pumpenkennLinie.Max(m => m.Y));

                OnPropertyChanged(nameof(PumpenkennLinie));
            }
        }

        public IEnumerable<WertePaar> RohrnetzKennLinie
        {
            get => _rohrnetzKennLinie;
            set
            {
                _rohrnetzKennLinie = value;
                OnPropertyChanged(nameof(RohrnetzKennLinie));
            }
        }

        public IEnumerable<WertePaar> PumpenBereich
        {
            get => _pumpenBereich;
            set
            {
                _pumpenBereich = value;
                OnPropertyChanged(nameof(PumpenBereich));
            }
        }

        public List<ScatterDataPoint> UntereGerade { get; set; }

        #endregion Properties

        #region Methods

        public void ShowPumpenKennLinie(ThermoBox selectedThermoBox, RohrNetzKennlinie rohrnetzKennlinie, BetriebsPunkt betriebsPunkt, BetriebsPunkt maximalBetriebsPunkt, RohrNetzKennlinie geraeteKennlinie)
        {
            Pumpenbezeichnung = selectedThermoBox.PumpenBezeichnung;

            // Stores a deferred iterator, so the curve is sampled again each time the chart
            // enumerates it.
            RohrnetzKennLinie = CreateSplineKennlinie(rohrnetzKennlinie);

            PumpenkennLinie = selectedThermoBox.PumpenKennlinie.Stützpunkte.ToList();

            GeraeteKennLinie = CreateSplineKennlinie(geraeteKennlinie);

            // Samples the pump head on the network curve's flow grid, so the range series shares
            // its X points with the network curve.
            PumpenBereich = CreateSplineKennlinie(rohrnetzKennlinie, (Volumenstrom volumenstrom) => DruckVerlust.FromHPa(selectedThermoBox.PumpenKennlinie.GetFörderHöheBeiVolumenstrom(volumenstrom).InHPa));

            MaximalBetriebsPunkt = maximalBetriebsPunkt;
            // Device loss at the maximum flow; MaximalRohrnetzDruckVerlust subtracts it from the
            // maximum point's total.
            MaximalGeraetDruckverlust = geraeteKennlinie.GetDruckVerlust(maximalBetriebsPunkt.Volumenstrom);

            BetriebspunktRohrnetzVolumenstromInLtrProH = betriebsPunkt.Volumenstrom.InLtrProH;

            GesamtDruckverlustInHPa = betriebsPunkt.DruckVerlust.InHPa;

            BetriebspunktRohrnetz = new List<WertePaar>() { new WertePaar(betriebsPunkt.Volumenstrom.InLtrProH, betriebsPunkt.DruckVerlust.InHPa) };

            // Device loss at the operating flow; this is the height at which the total loss is
            // split.
            var geraetedruckverlust = geraeteKennlinie.GetDruckVerlust(betriebsPunkt.Volumenstrom).InHPa;

            // Upper vertical segment at the operating flow, running from the total loss down to
            // the device loss, for example from 300 to 120 hPa.
            ObereGerade = new List<ScatterDataPoint>(2)
            {
                new ScatterDataPoint { XValue = BetriebspunktRohrnetzVolumenstromInLtrProH, YValue = GesamtDruckverlustInHPa },
                new ScatterDataPoint { XValue = BetriebspunktRohrnetzVolumenstromInLtrProH, YValue = geraetedruckverlust }
            };

            // The lower segment reuses the upper segment's end point and continues down to 0, so
            // the two segments meet exactly at the device loss.
            UntereGerade = new List<ScatterDataPoint>(2)
            {
                ObereGerade.ElementAt(1),
                new ScatterDataPoint { XValue = BetriebspunktRohrnetzVolumenstromInLtrProH, YValue = 0 }
            };

            // Set last; the Geraet getters read its first point.
            BetriebspunktGeraet = new List<WertePaar>() { new WertePaar(BetriebspunktRohrnetzVolumenstromInLtrProH, geraetedruckverlust) };
        }

        /// <summary>
        /// Samples from XMin upward in 100 equal steps of the m³/s range and yields l/h and hPa
        /// pairs. For XMin 0 and XMax 0.001 the step is 0.00001, and the strict comparison leaves
        /// out XMax itself, though rounding can add a point. Equal or reversed bounds yield
        /// nothing.
        /// </summary>
        private IEnumerable<WertePaar> CreateSplineKennlinie(RohrNetzKennlinie rohrnetzKennlinie, Func<Volumenstrom, DruckVerlust> getYValueFunc = null)
        {
            var x = Volumenstrom.FromM3ProSec(rohrnetzKennlinie.XMin);
            var maxX = Volumenstrom.FromM3ProSec(rohrnetzKennlinie.XMax);
            var deltaX = Volumenstrom.FromM3ProSec((rohrnetzKennlinie.XMax - rohrnetzKennlinie.XMin) / 100.0);

            while (x < maxX)
            {
                // A supplied function replaces the network curve's own loss; with none, the
                // null-conditional chain falls back to GetDruckVerlust.
                var y = getYValueFunc?.Invoke(x).InHPa ?? rohrnetzKennlinie.GetDruckVerlust(x).InHPa;

                yield return new WertePaar(x.InLtrProH, y);

                x += deltaX;
            }
        }
        #endregion Methods
    }
}
