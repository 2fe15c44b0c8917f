/*
 * Turns the sections of a flow path into route intervals for the pressure chart and keeps the
 * chart's selection rectangle. The constructor lays the sections end to end in the order given.
 * Derived classes fill the five loss series, their totals, the tooltip texts and MaximumYAchse.
 * TryGetTeilstreckeFromXvalue maps a clicked x value back to a section through these intervals.
 * OnSelectedTeilstreckenChanged turns a selection into a rectangle and, by replacing
 * SelectedTeilstreckeSection, notifies the view.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.WPF.Controls.Charting;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Telerik.Charting;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme
{
    /// <summary>
    /// Base of the pressure curves of a flow path: the loss series, their totals, the tooltip texts and the
    /// route interval of each section, which the chart's selection and clicks work on.
    /// </summary>
    public abstract class DruckVerlaufViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Replaced as a whole on each selection; only the setter raises PropertyChanged, so
        /// changing items inside the list would not reach the view.
        /// </summary>
        private List<WertePaar>? _selectedTeilstreckeSection;

        protected DruckVerlaufViewModel(Druck maximalerRuheDruck, IEnumerable<Teilstrecke> teilstrecken)
        {
            MaximalerRuheDruck = maximalerRuheDruck;
            // X is the start and Y the end of each section along the unrolled route, in the x-axis unit.
            double start = 0;
            foreach (var teilstrecke in teilstrecken)
            {
                var ende = start + teilstrecke.Länge.GetGlobalValueInM();
                // A section passed twice is stored under the same key, so its later interval
                // replaces the earlier one, while the route still grows by both lengths.
                TeilstreckenAbschnitte[teilstrecke] = new WertePaar(start, ende);
                start = ende;
            }
        }

        public abstract Druck MaximumYAchse { get; }
        public Druck MaximalerRuheDruck { get; }
        /// <summary>
        /// Filled once, in the constructor; later sections are not added.
        /// </summary>
        public Dictionary<Teilstrecke, WertePaar> TeilstreckenAbschnitte { get; } = new Dictionary<Teilstrecke, WertePaar>();

        public List<WertePaar>? SelectedTeilstreckeSection
        {
            get => _selectedTeilstreckeSection;
            set
            {
                _selectedTeilstreckeSection = value;
                OnPropertyChanged();
            }
        }

        public string? YAchsenBeschriftung { get; set; }
        public ChartAxisProperties? YAxisProperties { get; set; }
        public ChartAxisProperties? XAxisPropertiesDruckverlustDiagramm { get; set; }
        public ChartAxisProperties? XAxisPropertiesKennlinie { get; set; }

        public List<ScatterDataPoint> DruckverlustAusApparaten { get; set; } = new List<ScatterDataPoint>();
        public List<ScatterDataPoint> DruckverlustAusRohrreibung { get; set; } = new List<ScatterDataPoint>();
        public List<ScatterDataPoint> DruckverlustAusEinzelwiderständen { get; set; } = new List<ScatterDataPoint>();
        public List<ScatterDataPoint> DruckVerlustAusStrömungsteilern { get; set; } = new List<ScatterDataPoint>();
        public List<ScatterDataPoint> DruckverlustAusRückflussverhinderern { get; set; } = new List<ScatterDataPoint>();

        public DruckVerlust DruckverlustAusApparatenGesamt { get; set; }
        public DruckVerlust DruckverlustAusRohrreibungGesamt { get; set; }
        public DruckVerlust DruckverlustAusEinzelwiderständenGesamt { get; set; }
        public DruckVerlust DruckverlustAusStrömungsteilernGesamt { get; set; }
        public DruckVerlust DruckverlustAusRückflussverhinderernGesamt { get; set; }

        public List<DruckverlustZuordung> AbsoluteDruckverlusteAnPosition { get; set; } = new List<DruckverlustZuordung>();
        public List<DruckverlustZuordung> AbsoluteDruckverlusteGesamt { get; set; } = new List<DruckverlustZuordung>();

        public string? DruckverlustAusApparatenAnPosition { get; set; }
        public string? DruckverlustAusApparatenAnPositionBeschreibung { get; set; }
        public string? DruckverlustAusRohrreibungAnPosition { get; set; }
        public string? DruckverlustAusRohrreibungAnPositionBeschreibung { get; set; }
        public string? DruckverlustAusEinzelwiderständenAnPosition { get; set; }
        public string? DruckverlustAusEinzelwiderständenAnPositionBeschreibung { get; set; }
        public string? DruckVerlustAusStrömungsteilernAnPosition { get; set; }
        public string? DruckVerlustAusStrömungsteilernAnPositionBeschreibung { get; set; }
        public string? DruckverlustAusRückflussverhinderernAnPosition { get; set; }
        public string? DruckVerlustAusRückflussverhinderernAnPositionBeschreibung { get; set; }

        /// <summary>
        /// The section whose interval holds the route position, or null beyond the route.
        /// </summary>
        public Teilstrecke? TryGetTeilstreckeFromXvalue(double xValue)
        {
            // Both ends are inclusive, so at a shared boundary such as 2 both [0, 2] and [2, 5]
            // match, and the first one the dictionary enumerates wins. Outside every interval
            // FirstOrDefault returns a default pair, whose Key is null.
            return TeilstreckenAbschnitte.FirstOrDefault(a => a.Value.X <= xValue && xValue <= a.Value.Y).Key;
        }

        /// <summary>
        /// Marks the first selected section as a rectangle over the full chart height; a section of
        /// another flow path leaves the mark as it is.
        /// </summary>
        public virtual void OnSelectedTeilstreckenChanged(IEnumerable<Teilstrecke>? selectedTeilstrecken)
        {
            var selectedTeilstrecke = selectedTeilstrecken?.FirstOrDefault();
            // An empty or null selection and a section that is not on this path both return here
            // without clearing the old rectangle.
            if (selectedTeilstrecke == null || !TeilstreckenAbschnitte.TryGetValue(selectedTeilstrecke, out var abschnitt))
            {
                return;
            }

            // Read at selection time, because MaximumYAchse comes from the derived class.
            var maximum = MaximumYAchse.GetGlobalValueInHPa();
            // Corners run top-left, top-right, bottom-right, bottom-left; for [2, 5] and a maximum
            // of 105 this is (2, 105), (5, 105), (5, 0), (2, 0).
            SelectedTeilstreckeSection = new List<WertePaar>
            {
                new WertePaar(abschnitt.X, maximum), new WertePaar(abschnitt.Y, maximum),
                new WertePaar(abschnitt.Y, 0), new WertePaar(abschnitt.X, 0)
            };
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the setter above raises
        /// "SelectedTeilstreckeSection" without passing it. The other settable properties of this
        /// class raise nothing when set.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
