/*
 * Builds the chart data for one day of hot-water storage planning from a Summenlinie, a ThermoBox
 * and a BerechnungsErgebnis. ShowSummenLinie is the entry point. It clears every series, walks
 * 1440 minute timestamps and fills several series at the same index: the drawn energy, the
 * supplied-energy charging curve, two shifted copies of that curve and a per-minute flow rate. It
 * then averages the flows into hourly steps and sizes both Y axes. ZeigeBalkenDiagramm switches
 * the consumption chart between hourly bars and per-minute lines and rescales that axis. The
 * remaining setters write edits through to the selected ThermoBox.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Contracts.Result;

namespace Talrovel.KTS.UI.ViewModels
{
    /// <summary>
    /// Holds the series bound by the summation and consumption charts. Its collections are created
    /// once in the constructor and refilled in place, except Times, which ShowSummenLinie replaces
    /// with a new collection.
    /// </summary>
    public class SummenlinienViewModel : INotifyPropertyChanged
    {
        private Summenlinie _summenlinie;
        /// <summary>
        /// True shows the hourly bar chart in m³/h and false the per-minute line chart in l/min.
        /// BalkenDiagrammVisibility, LinienDiagrammVisibility and TitelVerbrauchsChart all derive
        /// from this flag.
        /// </summary>
        private bool _zeigeBalkenDiagramm = true;
        private Point _panOffset = new Point(0, 0);
        private Size _zoom = new Size(1, 1);

        /// <summary>
        /// Number of one-minute samples averaged into one bar, so 1440 minutes give 24 hourly
        /// groups.
        /// </summary>
        private const int KennlinienIntervallVerbrauch = 60;

        public Visibility BalkenDiagrammVisibility =>
            _zeigeBalkenDiagramm ? Visibility.Visible : Visibility.Hidden;

        public ChartAxisProperties ChartAxisSummenlinie { get; set; }
        public ChartAxisProperties ChartAxisVerbrauch { get; set; }

        /// <summary>
        /// The getter yields null while no ThermoBox is selected. The setter writes a new
        /// Volumenstrom through to SelectedThermoBox and raises a notification only when the value
        /// differs.
        /// </summary>
        public double? EntnahmeVolumenstromInLProMin
        {
            get => SelectedThermoBox?.EntnahmeVolumenstrom.InLtrProMin;
            set
            {
                if (SelectedThermoBox == null || value == null || SelectedThermoBox.EntnahmeVolumenstrom.InLtrProMin == value) return;

                SelectedThermoBox.EntnahmeVolumenstrom = Volumenstrom.FromLtrProMin(value.Value);
                OnPropertyChanged();
            }
        }

        public Visibility LinienDiagrammVisibility =>
            _zeigeBalkenDiagramm ? Visibility.Hidden : Visibility.Visible;

        /// <summary>
        /// Same write-through pattern as EntnahmeVolumenstromInLProMin, converting kilowatts into a
        /// Leistung on SelectedThermoBox.
        /// </summary>
        public double? MaximalEntnehmbareLeistungInKW
        {
            get => SelectedThermoBox?.MaximalEntnehmbareLeistung.InKW;
            set
            {
                if (SelectedThermoBox == null || value == null || SelectedThermoBox.MaximalEntnehmbareLeistung.InKW == value) return;

                SelectedThermoBox.MaximalEntnehmbareLeistung = Common.Domaintypes.Leistung.FromKW(value.Value);
                OnPropertyChanged();
            }
        }

        public ObservableCollection<EnergieZumZeitpunkt> ObereLadekurveThermoTankInKWh { get; set; }

        /// <summary>
        /// PanOffset and Zoom raise PropertyChanged only when the new value differs from the stored
        /// one.
        /// </summary>
        public Point PanOffset
        {
            get => _panOffset;
            set
            {
                if (_panOffset != value)
                {
                    _panOffset = value;
                    OnPropertyChanged();
                }
            }
        }

        public ThermoBox SelectedThermoBox { get; set; }

        public double? SpitzenLeistungInKW => Summenlinie?.SpitzenLeistung.InKW;

        public TimeSpan? SpitzenLeistungUhrzeit => Summenlinie?.SpitzenLeistungUhrzeit;

        public List<VolumenstromZumZeitpunkt> StundenVolumenströme { get; set; }

        public Summenlinie Summenlinie
        {
            get => _summenlinie;
            // Only ShowSummenLinie assigns this. SpitzenLeistungInKW and SpitzenLeistungUhrzeit
            // read through it and raise no notifications of their own, so the notification here is
            // the one that reaches their bindings.
            private set
            {
                _summenlinie = value;

                OnPropertyChanged("");
            }
        }

        public ObservableCollection<EnergieZumZeitpunkt> SummenlinieInKWh { get; set; }

        public ObservableCollection<DateTime> Times { get; set; }

        public string TitelVerbrauchsChart
        {
            get
            {
                if (!_zeigeBalkenDiagramm) return "Warmwasserverbrauch in l/min";
                else return "Warmwasserverbrauch in m³/h";
            }
        }

        public ObservableCollection<EnergieZumZeitpunkt> UmRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh { get; set; }

        public ObservableCollection<EnergieZumZeitpunkt> UmSpeicherinhaltVerschobeneLadekurveThermoTankInKWh { get; set; }

        [Browsable(false)] public List<VolumenstromZumZeitpunkt> Volumenströme { get; set; }

        public bool ZeigeBalkenDiagramm
        {
            // The setter rescales the consumption axis before notifying, because the bar and line
            // views use different series and units. For example, the axis switches between an
            // hourly maximum of 0.9 m³/h and a per-minute maximum of 25 l/min.
            get => _zeigeBalkenDiagramm; set
            {
                _zeigeBalkenDiagramm = value;

                ScaleYAxisVerbrauchsChart();
                OnPropertyChanged("");
            }
        }
        public Visibility AdditionalLineSeries { get; set; }
        public Size Zoom
        {
            get => _zoom;
            set
            {
                if (_zoom != value)
                {
                    _zoom = value;
                    OnPropertyChanged();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public SummenlinienViewModel()
        {
            // The extra line series start collapsed, and nothing in this class assigns them again.
            AdditionalLineSeries = Visibility.Collapsed; 

            SummenlinieInKWh = new ObservableCollection<EnergieZumZeitpunkt>();
            ObereLadekurveThermoTankInKWh = new ObservableCollection<EnergieZumZeitpunkt>();
            UmSpeicherinhaltVerschobeneLadekurveThermoTankInKWh = new ObservableCollection<EnergieZumZeitpunkt>();
            UmRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh = new ObservableCollection<EnergieZumZeitpunkt>();
            Times = new ObservableCollection<DateTime>();
            StundenVolumenströme = new List<VolumenstromZumZeitpunkt>();
            Volumenströme = new List<VolumenstromZumZeitpunkt>();

            ChartAxisSummenlinie = new ChartAxisProperties();
            ChartAxisVerbrauch = new ChartAxisProperties();
        }

        /// <summary>Shows the cumulative line of the result with its station.</summary>
        public void Init(BerechnungsErgebnis berechnungsErgebnis)
        {
            ShowSummenLinie(berechnungsErgebnis.Summenlinie, berechnungsErgebnis.KtsBaugruppe.ThermoBox, berechnungsErgebnis);
        }

        public void ShowSummenLinie(Summenlinie summenlinie, ThermoBox ktsThermobox, BerechnungsErgebnis berechnungsErgebnis)
        {
            {
                SelectedThermoBox = ktsThermobox;

                // Every series is emptied first, so a repeated call does not append to the
                // previous day's points.
                SummenlinieInKWh.Clear();
                StundenVolumenströme.Clear();
                Volumenströme.Clear();
                ObereLadekurveThermoTankInKWh.Clear();
                Times.Clear();
                UmSpeicherinhaltVerschobeneLadekurveThermoTankInKWh.Clear();
                UmRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh.Clear();

                // Sums every consumption profile into a fresh Summenlinie at the TemperaturPWC and
                // TemperaturPWH values. Only its EntnommeneLeistung is read, for the flow rates
                // below; the energy curve comes from the summenlinie argument.
                var _3SekWerte = new Summenlinie();
                foreach (Bedarfsprofil ökoPlaner in berechnungsErgebnis.BerechnungsOptionen.VerbrauchsProfile)
                    ökoPlaner.AddToSummenlinie(_3SekWerte, berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value, berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);

                Summenlinie = summenlinie;


                // Full-charge contents of the tank and of its return buffer, used as fixed
                // downward offsets for the shifted charging curves.
                var energieInhaltLadungTankOben = berechnungsErgebnis.KtsBaugruppe.ThermoTank.GetEnergieInhaltBeiVollerLadung();
                var rücklaufPufferEnergieinhalt 
                    = berechnungsErgebnis.KtsBaugruppe.ThermoTank.GetRücklaufPufferEnergieInhaltBeiVollerLadung();

                // Every series below is indexed by the position in Times.
                // AkkumulierteEntnommeneEnergie, AkkumulierteZugeführteEnergie and
                // EntnommeneLeistung must therefore each hold at least 1440 entries.
                Times = CreateTimes();
                OnPropertyChanged(nameof(Times));
                var index = 0;
                foreach (var time in Times)
                {
                    var neuerEnergieVerbrauchsPunkt = new EnergieZumZeitpunkt
                    {
                        EnergieInKWh = Summenlinie.AkkumulierteEntnommeneEnergie.ElementAt(index).InKWh,
                        Time = time
                    };
                    SummenlinieInKWh.Add(neuerEnergieVerbrauchsPunkt);

                    var neuerEnergiezufuhrPunkt = new EnergieZumZeitpunkt
                    {
                        EnergieInKWh = berechnungsErgebnis.AkkumulierteZugeführteEnergie.ElementAt(index).InKWh,
                        Time = time
                    };
                    ObereLadekurveThermoTankInKWh.Add(neuerEnergiezufuhrPunkt);

                    // The value is the supplied energy minus the full tank content minus one. For
                    // example, 50 kWh supplied with a 20 kWh tank gives 29 kWh.
                    var temporärerEnergiezufuhrPunkt = new EnergieZumZeitpunkt
                    {
                        EnergieInKWh = berechnungsErgebnis.AkkumulierteZugeführteEnergie.ElementAt(index).InKWh - energieInhaltLadungTankOben.InKWh - 1,// künstlicher Offset, damit die Kurven genauer beieinander liegen
                        Time = time
                    };
                    UmSpeicherinhaltVerschobeneLadekurveThermoTankInKWh.Add(temporärerEnergiezufuhrPunkt);

                    // Shifts the curve further down by the return-buffer content, so with a 5 kWh
                    // buffer the 29 kWh point becomes 24 kWh.
                    var umRücklaufpuffeninhaltVerschobenerEnergiezufuhrPunkt = new EnergieZumZeitpunkt
                    {
                        EnergieInKWh = temporärerEnergiezufuhrPunkt.EnergieInKWh - rücklaufPufferEnergieinhalt.InKWh,
                        Time = time
                    };
                    UmRücklaufpufferinhaltVerschobeneLadekurveThermoTankInKWh.Add(umRücklaufpuffeninhaltVerschobenerEnergiezufuhrPunkt);

                    // Converts the power drawn at this minute into a water flow rate for the
                    // temperature rise from TemperaturPWC to TemperaturPWH.
                    var volumenstrom = FluidEnergieExtensions.ConvertLeistungToVolumenstrom(Wasser.Fluid, _3SekWerte.EntnommeneLeistung[index], berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWC.Value,
                        berechnungsErgebnis.BerechnungsOptionen.ThermoBoxOptionen.TemperaturPWH.Value);
                    var verbrauchsPunkt = new VolumenstromZumZeitpunkt
                    {
                        Time = time,
                        Volumenstrom = volumenstrom
                    };
                    Volumenströme.Add(verbrauchsPunkt);
                    index++;
                }
                // Runs only after the loop, because it reads the last point of the upper charging
                // curve.
                ScaleYAxis();

                // The counter is reset so that the grouping below starts at the first minute.
                index = 0;
                // The key selector captures the counter and increments it once per element.
                // Elements 0 to 59 fall into hour 0, elements 60 to 119 into hour 1, and so on.
                // The key becomes the start hour of the bar, and the value is the mean flow in
                // m³/s.
                foreach (var stündlicherVerbrauchsPunkt in Volumenströme.GroupBy(volumenstrom => index++ / KennlinienIntervallVerbrauch).Select(stunde => new VolumenstromZumZeitpunkt
                {
                    Time = new DateTime() + new TimeSpan(stunde.Key, 0, 0),
                    Volumenstrom = Volumenstrom.FromM3ProSec(stunde.Average(volumenstrom => volumenstrom.Volumenstrom.InM3ProSec))
                }).ToList())
                {
                    // Each hour adds two points with the same flow, at hh:00 and hh:59, so the
                    // series draws a flat step across the hour. For example, hour 3 spans 03:00 to
                    // 03:59.
                    StundenVolumenströme.Add(stündlicherVerbrauchsPunkt);
                    StundenVolumenströme.Add(new VolumenstromZumZeitpunkt
                    {
                        Time = stündlicherVerbrauchsPunkt.Time + new TimeSpan(0,59,0),
                        Volumenstrom = stündlicherVerbrauchsPunkt.Volumenstrom
                    });
                }
                // Runs after StundenVolumenströme is filled, because in bar mode the axis maximum
                // is taken from it.
                ScaleYAxisVerbrauchsChart();
                OnPropertyChanged(nameof(Volumenströme));
                OnPropertyChanged(nameof(StundenVolumenströme));
            }
        }

        /// <summary>
        /// Copies the handler to a local before the null check, so an unsubscribe between the check
        /// and the call cannot leave a null delegate.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
        
        private ObservableCollection<DateTime> CreateTimes()
        {
            var observableCollection = new ObservableCollection<DateTime>();
            var time = new TimeSpan();
            var timeSpan1 = new TimeSpan(1, 0, 0, 0);
            var timeSpan2 = new TimeSpan(0, 1, 0);
            // The time starts at zero and gains a minute before each entry. The 1440 stamps
            // therefore run from 00:01 to 00:00 of the following day on the default DateTime, not
            // from 00:00.
            for (var index = 0; index < timeSpan1.TotalMinutes / 1.0; ++index)
            {
                time = time.Add(timeSpan2);
                var dateTime = new DateTime();
                var timeNow = dateTime.Add(time);
                observableCollection.Add(timeNow);
            }
            return observableCollection;
        }
        /// <summary>
        /// The upper bound is the final point of the upper charging curve rather than a maximum
        /// over all series. Last needs at least one point, so this method has to run after the
        /// series are filled.
        /// </summary>
        private void ScaleYAxis()
        {
            var lastEnergieZumZeitpunkt = ObereLadekurveThermoTankInKWh.Last();
            ChartAxisSummenlinie.BerechneSkalierung(0, lastEnergieZumZeitpunkt.EnergieInKWh);
        }
        private void ScaleYAxisVerbrauchsChart()
        {
            // Picks the series and unit that match the current view. Max throws on an empty list,
            // so a ShowSummenLinie call must come first, including before ZeigeBalkenDiagramm is
            // set.
            var y = _zeigeBalkenDiagramm ? StundenVolumenströme.Max(volumenstromZumZeitpunkt => volumenstromZumZeitpunkt.VolumenstromInM3ProH) : Volumenströme.Max(volumenstromZumZeitpunkt => volumenstromZumZeitpunkt.VolumenstromInLtrProMin);
            
            ChartAxisVerbrauch.BerechneSkalierung(0, y);
        }

        /// <summary>
        /// One point of an energy curve. Uhrzeit keeps only the time of day, so the last stamp, at
        /// the next midnight, reads 00:00:00.
        /// </summary>
        public class EnergieZumZeitpunkt
        {
            public double EnergieInKWh { get; set; }

            public DateTime Time { get; set; }

            public string Uhrzeit => Time.ToString("HH:mm:ss");
        }

        /// <summary>
        /// One point of a consumption series. The line view reads the l/min getter and the bar view
        /// reads the m³/h getter.
        /// </summary>
        public class VolumenstromZumZeitpunkt
        {
            public DateTime Time { get; set; }

            public string Uhrzeit => Time.ToString("HH:mm:ss");

            public Volumenstrom Volumenstrom { get; set; }

            public double VolumenstromInLtrProMin => Volumenstrom.InLtrProMin;

            public double VolumenstromInM3ProH => Volumenstrom.InM3ProH;
        }
    }
}
