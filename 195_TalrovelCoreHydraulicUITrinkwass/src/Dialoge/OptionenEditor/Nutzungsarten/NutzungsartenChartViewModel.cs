/*
 * Builds the data for a chart of peak flow over summed flow: one sampled curve for each standard
 * usage type plus one for the selected usage type, along with label positions and axis scaling.
 * The constructor uses reflection to fill each standard curve property it finds by name, tracking
 * the largest standard peak as it goes. Only afterwards does it compute the selected curve,
 * because that step sets the Y-axis scale from the tracked peak. UpdateKennlinie later swaps in a
 * new selected curve and raises change notifications. Every x value is sampled in litres per
 * second and converted to the globalized display unit.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    /// <summary>
    /// ViewModel für den Editor der Hydraulischen Daten von Nutzungsarten.
    /// </summary>
    public class NutzungsartenChartViewModel : TalrovelDialogViewModel
    {
        private NutzungsartViewModel _ausgewählteNutzungsartViewModel;
        public NutzungsartViewModel AusgewählteNutzungsartViewModel
        {
            get { return _ausgewählteNutzungsartViewModel; }
            set
            {
                if (_ausgewählteNutzungsartViewModel != value)
                {
                    _ausgewählteNutzungsartViewModel = value;
                    OnPropertyChanged(nameof(AusgewählteNutzungsartViewModel));
                }
            }
        }

        public ChartAxisProperties ChartAxisProperties { get; }

        protected readonly ICollection<NutzungsartViewModel> Nutzungsarten;
        /// <summary>
        /// Largest peak value of the standard curves, in display units. It starts at 0, is raised
        /// only by BerechneKennlinieVonStandardNutzungsart, and sets the Y-axis maximum.
        /// </summary>
        private double _maximumStandardNutzungsart;

        public List<WertePaar> HotelKennlinie { get; protected set;}
        /// <summary>
        /// Each label Y value reads its curve at the label index. It is null until the matching
        /// curve is set, and the index must stay below the number of points the curve was built
        /// with.
        /// </summary>
        public double? HotelYWertFürKennlinienBeschriftung => HotelKennlinie?[IndexFürKennlinienBeschriftung].Y;
        /// <summary>
        /// With 201 points this is Math.Max(30, 131) = 131, which lies at 65.5 l/s; the floor of 30
        /// only applies below 100 points.
        /// </summary>
        public int IndexFürKennlinienBeschriftung { get { return Math.Max(30, AnzahlStützstellen - 70); } }
        public int IndexFürKennlinienBeschriftungAusgewählteNutzungsart
        {
            // Standard usage types other than RaumlufttechnischeAnlagen use the shared index (131
            // by default), and RaumlufttechnischeAnlagen uses the linear index (6). A non-standard
            // or missing selection uses Math.Max(10, 201 / 8) = 25, which is 12.5 l/s.
            get
            {
                if (AusgewählteNutzungsartViewModel != null && AusgewählteNutzungsartViewModel.IsStandardNutzungsart)
                {
                    if (AusgewählteNutzungsartViewModel.NutzungsartId != "RaumlufttechnischeAnlagen")
                    {
                        return IndexFürKennlinienBeschriftung;
                    }

                    return IndexLinear100Prozent;
                }

                return Math.Max(10, AnzahlStützstellen / 8);
            }
        }

        public List<WertePaar> KrankenhausKennlinie { get; protected set; }
        public double? KrankenhausYWertFürKennlinienBeschriftung => KrankenhausKennlinie?[IndexFürKennlinienBeschriftung].Y;

        public double MaxXWert => VolumenstromLsGlobalizer.Global.GetDoubleValue(MaxSummenVolumenstromInDiagramm);

        private List<WertePaar> _nutzungsartKennlinie;
        public List<WertePaar> NutzungsartKennlinie => _nutzungsartKennlinie;

        public List<WertePaar> PflegeheimKennlinie { get; protected set; }
        public double? PflegeheimYWertFürKennlinienBeschriftung => PflegeheimKennlinie?[IndexFürKennlinienBeschriftung].Y;

        public List<WertePaar> SchuleKennlinie { get; protected set; }
        public double? SchuleYWertFürKennlinienBeschriftung => SchuleKennlinie?[IndexFürKennlinienBeschriftung].Y;

        public List<WertePaar> WohngebäudeKennlinie { get; protected set; }
        public double? WohngebäudeYWertFürKennlinienBeschriftung => WohngebäudeKennlinie?[IndexFürKennlinienBeschriftung].Y;

        public List<WertePaar> WohnungsbautenKennlinie { get; protected set; }
        public double? WohnungsbautenYWertFürKennlinienBeschriftung => WohnungsbautenKennlinie?[IndexFürKennlinienBeschriftung].Y;

        public List<WertePaar> Linear100ProzentKennlinie { get; protected set; }
        public double? Linear100ProzentYWertFürKennlinienBeschriftung => Linear100ProzentKennlinie?[IndexLinear100Prozent].Y;
        /// <summary>
        /// Integer division gives 201 / 40 = 5, so the floor of 6 wins by default and places the
        /// label at 3 l/s.
        /// </summary>
        private int IndexLinear100Prozent => Math.Max(6, AnzahlStützstellen / 40);

        public double XWertFürKennlinienBeschriftung => BerechneXwertDerStützstelle(IndexFürKennlinienBeschriftung);
        public double XWertFürKennlinienBeschriftungAusgewählteNutzungsart => BerechneXwertDerStützstelle(IndexFürKennlinienBeschriftungAusgewählteNutzungsart);
        public double XWertFürKennlinienBeschriftungLinear100Prozent => BerechneXwertDerStützstelle(IndexLinear100Prozent);
        public double? YWertFürKennlinienBeschriftungAusgewählteNutzungsart => NutzungsartKennlinie?[IndexFürKennlinienBeschriftungAusgewählteNutzungsart].Y;

        /// <summary>
        /// Both fields are read on every sampling and label lookup, while curves already built keep
        /// the point count they were built with.
        /// </summary>
        public int AnzahlStützstellen = 201;
        public Volumenstrom MaxSummenVolumenstromInDiagramm = Volumenstrom.FromLtrProSek(100);

        public NutzungsartenChartViewModel(NutzungsartViewModel ausgewählteNutzungsartViewModel, ICollection<NutzungsartViewModel> nutzungsarten)
        {
            AusgewählteNutzungsartViewModel = ausgewählteNutzungsartViewModel;
            Nutzungsarten = nutzungsarten;

            ChartAxisProperties = new ChartAxisProperties();

            // Standard curves must be built before the selected one, since
            // UpdateNutzungsartKennlinie scales the axis from the maximum gathered here.
            foreach (var item in Nutzungsarten.Where(item => item.IsStandardNutzungsart))
            {
                SetzeKennlinieVonStandardNutzungsart(item);
            }

            if (ausgewählteNutzungsartViewModel != null)
            {
                UpdateNutzungsartKennlinie(ausgewählteNutzungsartViewModel);
            }
        }

        private void SetzeKennlinieVonStandardNutzungsart(NutzungsartViewModel nutzungsartViewModel)
        {
            // Matches public properties named by the usage-type id plus "Kennlinie", and maps the
            // id "Wohnungsbauten (W3)" onto WohnungsbautenKennlinie explicitly, since spaces and
            // parentheses cannot form a property name. The first match is assigned and the loop
            // stops. If nothing matches, no curve is computed and the type adds nothing to the
            // axis maximum.
            foreach (var prop in GetType().GetProperties())
            {
                if (prop.Name == nutzungsartViewModel.NutzungsartId + "Kennlinie" ||
                    (prop.Name == nameof(WohnungsbautenKennlinie)
                     && nutzungsartViewModel.NutzungsartId == "Wohnungsbauten (W3)"))
                {
                    var kennlinie = BerechneKennlinieVonStandardNutzungsart(nutzungsartViewModel);
                    prop.SetValue(this, kennlinie);
                    break;
                }
            }
        }

        private List<WertePaar> BerechneKennlinieVonStandardNutzungsart(NutzungsartViewModel nutzungsartViewModel)
        {
            var kennlinie = BerechneKennlinie(nutzungsartViewModel, out var maxYWert);
            // RaumlufttechnischeAnlagen is kept out of the maximum, so its curve does not widen
            // the Y-axis scale.
            if (maxYWert > _maximumStandardNutzungsart && nutzungsartViewModel.NutzungsartId != "RaumlufttechnischeAnlagen")
            {
                _maximumStandardNutzungsart = maxYWert;
            }
            return kennlinie;
        }

        private void UpdateNutzungsartKennlinie(NutzungsartViewModel nutzungsartViewModel)
        {
            // The selected curve's own maximum is discarded, so the axis stays scaled to the
            // standard curves.
            List<WertePaar> nutzungsartKennlinie = BerechneKennlinie(nutzungsartViewModel, out var maximum);
            UpdateKennlinieDerAusgewähltenNutzungsart(nutzungsartKennlinie);
        }

        private void UpdateKennlinieDerAusgewähltenNutzungsart(List<WertePaar> nutzungsartKennlinie)
        {
            _nutzungsartKennlinie = nutzungsartKennlinie;
            // The axis runs from 0 to the standard maximum plus 0.5 display units; if no standard
            // curve was built, this is 0 to 0.5.
            ChartAxisProperties.BerechneSkalierung(min:0, max: _maximumStandardNutzungsart + 0.5);
            OnPropertyChanged(nameof(NutzungsartKennlinie));
            OnPropertyChanged(nameof(YWertFürKennlinienBeschriftungAusgewählteNutzungsart));
        }

        /// <summary>
        /// Samples AnzahlStützstellen points from 0 up to the chart maximum and asks the usage type
        /// for the peak flow at each summed flow. It returns both coordinates converted to display
        /// units, together with the largest peak seen.
        /// </summary>
        private List<WertePaar> BerechneKennlinie(NutzungsartViewModel nutzungsartViewModel, out double maxYWert)
        {
            var kennlinie = new List<WertePaar>();

            Volumenstrom maximum = Volumenstrom.Zero;

            for (int i = 0; i < AnzahlStützstellen; i++)
            {
                Volumenstrom xWert = BerechneVolumenstromDerStützstelle(i);
                Volumenstrom yWert = nutzungsartViewModel.BerechneSpitzenVolumenstrom(xWert);

                if (yWert > maximum)
                {
                    maximum = yWert;
                }

                kennlinie.Add(new WertePaar(VolumenstromLsGlobalizer.Global.GetDoubleValue(xWert), VolumenstromLsGlobalizer.Global.GetDoubleValue(yWert)));
            }

            maxYWert = VolumenstromLsGlobalizer.Global.GetDoubleValue(maximum);
            return kennlinie;
        }

        private double BerechneXwertDerStützstelle(int index)
        {
            Volumenstrom xWert = BerechneVolumenstromDerStützstelle(index);
            return VolumenstromLsGlobalizer.Global.GetDoubleValue(xWert);
        }
        private Volumenstrom BerechneVolumenstromDerStützstelle(int index)
        {
            // Points are spaced linearly in l/s as 100 / (201 - 1) × index, so index 0 is 0, index
            // 131 is 65.5 and index 200 is exactly the 100 l/s maximum.
            return Volumenstrom.FromLtrProSek(MaxSummenVolumenstromInDiagramm.InLtrProSek / (AnzahlStützstellen - 1) * index);
        }

        public void UpdateKennlinie(NutzungsartViewModel nutzungsartViewModel)
        {
            // Sets the property first so its change notification fires, then rebuilds and
            // publishes the selected curve against the unchanged axis maximum.
            AusgewählteNutzungsartViewModel = nutzungsartViewModel;

            var nutzungsartKennlinie = BerechneKennlinie(nutzungsartViewModel, out var maxYWert);
            UpdateKennlinieDerAusgewähltenNutzungsart(nutzungsartKennlinie);
        }

        /// <summary>
        /// Both axes use the same globalized flow unit, appended to the localized axis title.
        /// </summary>
        public string XAchsenBeschriftung => Resources.Nutzungsarten_X_Achse_Summendurchfluss + " " + XAchsenEinheit;
        public string YAchsenBeschriftung => Resources.Nutzungsarten_Y_Achse_Spitzendurchfluss + " " + YAchsenEinheit;
        public string XAchsenEinheit => VolumenstromLsGlobalizer.Global.Unit;
        public string YAchsenEinheit => VolumenstromLsGlobalizer.Global.Unit;
    }
}
