/*
 * Builds the data for a chart of tap water temperature over the first 45 seconds of drawing after
 * stagnation, for a cold (PWC) or hot (PWH) draw-off path. The constructor does all the work once.
 * It asks the discharge-time service for the temperature curve and the times to draw one and three
 * litres, inserts an exact point at 30 seconds and stretches the curve to the right edge. It then
 * derives every reference line and label position from the resulting YMax, and for hot water adds
 * comfort-level lines looked up by the consumer's symbol id. After construction only Zeit,
 * Temperatur and Teilstreckennummer change, and they raise PropertyChanged for the bound view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.WPF.Annotations;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Komfortklassen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Thermisch;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Telerik.Charting;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    public class ZapfprofilNachStagnationViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Lower limit in °C drawn as the PWH line; also the base height of its label.
        /// </summary>
        private const double MinPwhTemperatur = 55;
        /// <summary>
        /// Thirty-second mark in seconds, used as the x of the inserted curve point, the vertical
        /// line and its label.
        /// </summary>
        private const double MaxStagnationszeit = 30;
        /// <summary>
        /// Kept first so Medium can be read even when the constructor returns early.
        /// </summary>
        private readonly IEntnahmeFließweg _fließweg;
        /// <summary>
        /// Both durations stay 0 when the constructor returns before computing them.
        /// </summary>
        private readonly double _dreiLiterDurchflussDauerInSekunden;
        private readonly double _einLiterDurchflussDauerInSekunden;
        private string _teilstreckennummer;
        private string _temperatur;
        private string _zeit;

        /// <summary>
        /// Each early return leaves every chart property at null or 0,
        /// TemperaturKurveMitTeilstreckendaten included, so the view gets an empty chart. This
        /// happens for paths that are not IPwcPwhEntnahmeFließweg, for pressure-regulation
        /// consumers, for a zero flow rate and when the service returns no curve.
        /// </summary>
        public ZapfprofilNachStagnationViewModel(
            IEntnahmeFließweg fließweg, 
            StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen,
            IAusstoßzeitErmittlungsService ausstoßzeitErmittlungsService,
            IComponentRepository bauteilRepository)
        {
            _fließweg = fließweg;
            if (!(fließweg is IPwcPwhEntnahmeFließweg pwcPwhFließweg))
            {
                return;
            }

            var verbraucher = fließweg.GetVerbraucher();
            if (verbraucher is DruckRegulierungsVerbraucher)
            {
                return;
            }

            if (verbraucher.GetVolumenstrom() == Volumenstrom.Zero)
            {
                return;
            }

            var maxPwcTemperatur = optionen.MaxPwcTemperatur;
            // The one and three litre times become the x positions of vertical reference lines and
            // their labels.
            _einLiterDurchflussDauerInSekunden = ausstoßzeitErmittlungsService.BerechneZeitspanneFürDurchfluss(pwcPwhFließweg, Volumen.FromLtr(1), optionen.AusstoßzeitBerechnungsArt).TotalSeconds;
            _dreiLiterDurchflussDauerInSekunden = ausstoßzeitErmittlungsService.BerechneZeitspanneFürDurchfluss(pwcPwhFließweg, Volumen.FromLtr(3), optionen.AusstoßzeitBerechnungsArt).TotalSeconds;
            // Six hours is passed as the time span to whichever profile calculation runs.
            var zeitspanne = TimeSpan.FromHours(6);

            // Only the PWC profile takes the configured maximum cold temperature; any medium other
            // than Pwc takes the PWH branch.
            TemperaturKurveMitTeilstreckendaten = fließweg.Medium == Medium.PWC
                ? ausstoßzeitErmittlungsService.BerechneZapfprofilBeiKaltwasser(pwcPwhFließweg, zeitspanne, optionen.AusstoßzeitBerechnungsArt)
                : ausstoßzeitErmittlungsService.BerechnePwhZapfprofil(pwcPwhFließweg, zeitspanne, optionen.AusstoßzeitBerechnungsArt);

            if (TemperaturKurveMitTeilstreckendaten == null)
            {
                return;
            }

            // Only the WertePaar values go into the series; the sections stay in the keyed list.
            var datenReihe = new DatenReihe(TemperaturKurveMitTeilstreckendaten
                .Select(w => w.Value));

            // If the curve reaches beyond 30 s, the temperature there comes from the series
            // function. Otherwise the curve ended earlier and its last temperature is held: a
            // curve ending at 22 s with 48 °C gives 48 °C at 30 s.
            var yAxisValueAt30Seconds = datenReihe.XMax > MaxStagnationszeit
                ? datenReihe.ErzeugendeFunktion(MaxStagnationszeit)
                : datenReihe.WertePaare.Last().Y;
            var x30SekundenKurvenWert = new List<ScatterDataPoint>
            {
                new()
                {
                    XValue = MaxStagnationszeit,
                    YValue = yAxisValueAt30Seconds,
                }
            };

            // FindLastIndex gives -1 when no point lies before 30 s, so the insert goes to
            // position 0; a point already at exactly 30 s stays, and the new one lands just before
            // it.
            var indexOfLastMeassuredValueWithXSmallerThanStaMax = datenReihe.WertePaare.FindLastIndex(x => x.X < MaxStagnationszeit);
            var exact30SecondsValue = new WertePaar(x30SekundenKurvenWert.First().XValue, x30SekundenKurvenWert.First().YValue!.Value);
            datenReihe.WertePaare.Insert(indexOfLastMeassuredValueWithXSmallerThanStaMax + 1, exact30SecondsValue);
            // The section is looked up before the point is added to the keyed list, so the lookup
            // sees only the original points.
            var exact30SecondsValueTeilstrecke = GetZugehörigeTeilstrecke(new DataTuple(exact30SecondsValue.X, exact30SecondsValue.Y));
            // Same index as in the series, so both lists keep matching positions.
            TemperaturKurveMitTeilstreckendaten.Insert(
                indexOfLastMeassuredValueWithXSmallerThanStaMax + 1,
                new KeyValuePair<Teilstrecke, WertePaar>(
                    exact30SecondsValueTeilstrecke,
                    exact30SecondsValue));

            // Fixed chart width; the horizontal lines, the end point and the limit label all use
            // it.
            XMax = 45; // Sekunden

            // YMax is the highest temperature plus 5, rounded down to a multiple of 5, so it
            // always lies above the curve: 57.3 gives 62.3, then 60; exactly 60 gives 65.
            var maxTemperatureXMax = datenReihe.WertePaare.Max(d => d.Y) + 5;
            var maxTemperature = maxTemperatureXMax - maxTemperatureXMax % 5;
            YMax = maxTemperature;
            
            // Takes the last point at the largest x, then adds a point at 45 s with the same
            // temperature so the curve runs flat to the chart's right edge.
            var lastWertePaar = datenReihe.WertePaare.Last(d => Math.Abs(d.X - datenReihe.WertePaare.Max(x => x.X)) < 0.001);
            var interpoliertesWertePaarZugesichertenEndpunktIst50Grad = new WertePaar(XMax, lastWertePaar.Y);
            datenReihe.Add(interpoliertesWertePaarZugesichertenEndpunktIst50Grad);

            // For x = 45 the lookup returns the first entry lying beyond 45 s or, if there is
            // none, the last one before it.
            var interpoliertesWertePaarZugesichertenEndpunktIst50GradTeilstrecke = GetZugehörigeTeilstrecke(new DataTuple(interpoliertesWertePaarZugesichertenEndpunktIst50Grad.X, interpoliertesWertePaarZugesichertenEndpunktIst50Grad.Y));
            TemperaturKurveMitTeilstreckendaten.Add(
                new KeyValuePair<Teilstrecke, WertePaar>(
                    interpoliertesWertePaarZugesichertenEndpunktIst50GradTeilstrecke,
                    interpoliertesWertePaarZugesichertenEndpunktIst50Grad));

            // The vertical lines run from YMax down to 0 at each time, so they rely on YMax being
            // set above.
            TemperaturKurve = datenReihe.WertePaare;
            EinLiterGerade = new List<WertePaar>
            {
                new(_einLiterDurchflussDauerInSekunden, YMax),
                new(_einLiterDurchflussDauerInSekunden, 0),
            };
            DreiLiterGerade = new List<WertePaar>
            {
                new(_dreiLiterDurchflussDauerInSekunden, YMax),
                new(_dreiLiterDurchflussDauerInSekunden, 0),
            };
            DreißigSekundenGerade = new List<WertePaar>
            {
                new(MaxStagnationszeit, YMax),
                new(MaxStagnationszeit, 0),
            };
            // The horizontal limit lines span 0 to XMax.
            MaxPwcGerade = new List<WertePaar>
            {
                new(0, maxPwcTemperatur.InGradC),
                new(XMax, maxPwcTemperatur.InGradC),
            };
            MaxPwhGerade = new List<WertePaar>
            {
                new(0, MinPwhTemperatur),
                new(XMax, MinPwhTemperatur),
            };

            if (fließweg is IPwcPwhEntnahmeFließweg &&
                pwcPwhFließweg.Medium == Medium.PWH)
            {
                // The consumer's symbol id selects the comfort table. SingleOrDefault throws if
                // more than one table lists the id, and no match leaves all comfort properties
                // null.
                var verbraucherSymbolId = pwcPwhFließweg.GetVerbraucher().HauptBauteil.BauteilSymbolId;

                var komfortKlassenTabellen = KomfortklassenErmittlungsRegel.GetAnforderungsstufenNachVdi6003Tabellen(bauteilRepository)
                        .Where(r => r.SymbolIds.Contains(verbraucherSymbolId))
                        .SingleOrDefault()
                        ?.Komfortkriterien;

                // Each of the three levels is optional; a missing key leaves its line, text and
                // position null.
                if (komfortKlassenTabellen != null && komfortKlassenTabellen.Any())
                {
                    if (komfortKlassenTabellen.TryGetValue(AnforderungsstufeNachVdi6003.I, out var komfortKriteriumKalt))
                    {
                        Komfortklasse1Gerade = ErzeugeGerade(komfortKriteriumKalt);
                        BeschriftungstextKomfortklasse1 = ErzeugeBeschriftungsText(komfortKriteriumKalt, 1);
                        PositionBeschriftungstextKomfortklasse1 = ErzeugeBeschriftungsPosition(komfortKriteriumKalt);
                    }

                    if (komfortKlassenTabellen.TryGetValue(AnforderungsstufeNachVdi6003.II, out var komfortKriteriumMittig))
                    {
                        Komfortklasse2Gerade = ErzeugeGerade(komfortKriteriumMittig);
                        BeschriftungstextKomfortklasse2 = ErzeugeBeschriftungsText(komfortKriteriumMittig, 2);
                        PositionBeschriftungstextKomfortklasse2 = ErzeugeBeschriftungsPosition(komfortKriteriumMittig);
                    }

                    if (komfortKlassenTabellen.TryGetValue(AnforderungsstufeNachVdi6003.III, out var komfortKriteriumWarm))
                    {
                        Komfortklasse3Gerade = ErzeugeGerade(komfortKriteriumWarm);
                        BeschriftungstextKomfortklasse3 = ErzeugeBeschriftungsText(komfortKriteriumWarm, 3);
                        PositionBeschriftungstextKomfortklasse3 = ErzeugeBeschriftungsPosition(komfortKriteriumWarm);
                    }
                }
            }

            // From here on, maxTemperature is reused only for the height of the limit-line label;
            // YMax is already fixed and not affected. A medium other than Pwc or Pwh gets no text
            // and a label height of 0.
            switch (Medium)
            {
                case Medium.PWC:
                    MinMaxTemperaturGeradenBeschriftung = "Maximale PWC Temperatur";
                    maxTemperature = maxPwcTemperatur.InGradC;
                    break;
                case Medium.PWH:
                    MinMaxTemperaturGeradenBeschriftung = "Minimale PWH Temperatur";
                    maxTemperature = MinPwhTemperatur;
                    break;
                default:
                    MinMaxTemperaturGeradenBeschriftung = null;
                    maxTemperature = 0;
                    break;
            }

            // The label sits mid-width at 22.5 s and 2 °C above the limit line, for example 57 for
            // the 55 °C PWH line.
            PositionBeschriftungstext55Grad = new ScatterDataPoint
            {
                XValue = XMax / 2,
                YValue = maxTemperature + 2,
            };

            // The time labels sit at half the chart height on their vertical lines.
            PositionBeschriftungstext30Sekunden = new ScatterDataPoint
            {
                XValue = MaxStagnationszeit,
                YValue = YMax / 2,
            };

            PositionBeschriftungstext1Liter = new ScatterDataPoint
            {
                XValue = _einLiterDurchflussDauerInSekunden,
                YValue = YMax / 2,
            };

            PositionBeschriftungstext3Liter = new ScatterDataPoint
            {
                XValue = _dreiLiterDurchflussDauerInSekunden,
                YValue = YMax / 2,
            };
        }

        /// <summary>
        /// Vertical line at the criterion's discharge time over the full chart height; YMax must be
        /// set before this is called.
        /// </summary>
        private List<WertePaar> ErzeugeGerade(Komfortkriterium kriterium)
        {
            var dauerInSekunden = kriterium.Ausstoßzeit.TotalSeconds;
            return new List<WertePaar>
            {
                new(dauerInSekunden, YMax),
                new(dauerInSekunden, 0),
            };
        }

        /// <summary>
        /// Label position on that line at half the chart height.
        /// </summary>
        private ScatterDataPoint ErzeugeBeschriftungsPosition(Komfortkriterium kriterium)
        {
            var dauerInSekunden = kriterium.Ausstoßzeit.TotalSeconds;

            return new()
            {
                XValue = dauerInSekunden,
                YValue = YMax / 2,
            };
        }

        /// <summary>
        /// Gives the level number, the discharge time in seconds and the minimum draw-off rate as
        /// its string form renders it.
        /// </summary>
        private string ErzeugeBeschriftungsText(Komfortkriterium kriterium, int komfortStufe)
        {
            return $"Stufe {komfortStufe} ({kriterium.Ausstoßzeit.TotalSeconds} s | {kriterium.Mindestentnahmerate})";
        }

        /// <summary>
        /// Curve points paired with the pipe section each belongs to; null after an early return.
        /// </summary>
        public List<KeyValuePair<Teilstrecke, WertePaar>> TemperaturKurveMitTeilstreckendaten { get; }

        /// <summary>
        /// Holds the series list after the 30 s point and the end point were added.
        /// </summary>
        public IEnumerable<WertePaar> TemperaturKurve { get; set; }

        public List<WertePaar> MaxPwcGerade { get; set; }

        public List<WertePaar> MaxPwhGerade { get; set; }

        public List<WertePaar> DreiLiterGerade { get; set; }

        public List<WertePaar> EinLiterGerade { get; set; }

        public List<WertePaar> DreißigSekundenGerade { get; set; }

        public List<WertePaar> Komfortklasse1Gerade { get; set; }

        public List<WertePaar> Komfortklasse2Gerade { get; set; }

        public List<WertePaar> Komfortklasse3Gerade { get; set; }

        public List<WertePaar> SelectedTeilstreckeSection { get; set; }

        public double XMax { get; set; }

        public double YMax { get; set; }

        /// <summary>
        /// Read through the stored path, so it works even after an early return.
        /// </summary>
        public Medium Medium
        {
            get { return _fließweg.Medium; }
        }

        public ScatterDataPoint PositionBeschriftungstext55Grad { get; set; }

        public ScatterDataPoint PositionBeschriftungstext30Sekunden { get; set; }

        public ScatterDataPoint PositionBeschriftungstext1Liter { get; set; }

        public ScatterDataPoint PositionBeschriftungstext3Liter { get; set; }

        public ScatterDataPoint PositionBeschriftungstextKomfortklasse1 { get; set; }

        public ScatterDataPoint PositionBeschriftungstextKomfortklasse2 { get; set; }

        public ScatterDataPoint PositionBeschriftungstextKomfortklasse3 { get; set; }

        public string BeschriftungstextKomfortklasse1 { get; set; }

        public string BeschriftungstextKomfortklasse2 { get; set; }

        public string BeschriftungstextKomfortklasse3 { get; set; }

        public string MinMaxTemperaturGeradenBeschriftung { get; set; }

        /// <summary>
        /// The setters of Zeit and Temperatur raise PropertyChanged only when the text actually
        /// changes.
        /// </summary>
        public string Zeit
        {
            get { return _zeit; }
            set
            {
                if (value == _zeit)
                {
                    return;
                }
                _zeit = value;

                OnPropertyChanged();
            }
        }    
            
        public string Temperatur
        {
            get { return _temperatur; }
            set
            {
                if (_temperatur == value)
                {
                    return;
                }
                _temperatur = value;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike Zeit and Temperatur, this raises PropertyChanged on every set, even for the same
        /// value.
        /// </summary>
        public string Teilstreckennummer
        {
            get { return _teilstreckennummer; }
            set
            {
                _teilstreckennummer = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Picks the section for an x value: the first entry in list order with a larger x, else
        /// the last entry with a smaller x, else null for an empty list. Entries at exactly that x
        /// are ignored, and only FirstValue is read. With points at 10, 20 and 35 s, x = 30 maps to
        /// the 35 s entry; this is the nearest entry only when the list is sorted by x.
        /// </summary>
        private Teilstrecke GetZugehörigeTeilstrecke(DataTuple tuple)
        {
            var kurvenabschnitteVor = TemperaturKurveMitTeilstreckendaten
                .Where(a => (double)tuple.FirstValue > a.Value.X)
                .ToList();

            var kurvenabschnitteNach = TemperaturKurveMitTeilstreckendaten
                .Where(a => (double)tuple.FirstValue < a.Value.X)
                .ToList();

            if (kurvenabschnitteNach.Any())
            {
                return kurvenabschnitteNach.First().Key;
            }

            if (kurvenabschnitteVor.Any())
            {
                return kurvenabschnitteVor.Last().Key;
            }

            return null;
        }

        /// <summary>
        /// CallerMemberName fills in the name of the calling property.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
