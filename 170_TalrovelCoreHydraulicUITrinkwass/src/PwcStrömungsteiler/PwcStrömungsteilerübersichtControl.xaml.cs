/*
 * Lists the PWC flow dividers of a drinking-water result with their analysis (ring flow, ring pipe,
 * turbulence point), one row per divider that the analysis answers for. Selecting a row selects the
 * divider's pass-through section.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PwcStrömungsteiler
{
    public partial class PwcStrömungsteilerübersichtControl
    {
        /// <summary>
        /// Each change recomputes AnalyseResults through Update. The analysis getter must already
        /// be set by then, or the rows are set to null.
        /// </summary>
        public static readonly DependencyProperty AuslegungsErgebnisProperty =
            DependencyProperty.Register(nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(PwcStrömungsteilerübersichtControl),
                new PropertyMetadata(null, (d, e) => ((PwcStrömungsteilerübersichtControl)d).Update()));

        /// <summary>
        /// It binds two-way by default, so a selection made in the grid flows back to the bound
        /// source.
        /// </summary>
        public static readonly DependencyProperty SelectedTeilstreckenProperty =
            DependencyProperty.Register(nameof(SelectedTeilstrecken), typeof(IEnumerable<Teilstrecke>), typeof(PwcStrömungsteilerübersichtControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// It has no change callback and is written only by Update, through the private setter.
        /// </summary>
        public static readonly DependencyProperty AnalyseResultsProperty =
            DependencyProperty.Register(nameof(AnalyseResults), typeof(IEnumerable<PwcStrömungsteilerAnalyseResult>), typeof(PwcStrömungsteilerübersichtControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Handed to the analysis getter for every divider on each update; the other two
        /// constructor repositories are not stored.
        /// </summary>
        private readonly INormVolumenstromRepository _normVolumenstromRepository;

        /// <summary>
        /// The manufacturer and material repositories are those of the dividers' curve view (195's
        /// PwcStrömungsteilerKennlinienViewModel, not in the build); the overview itself reads none.
        /// </summary>
        public PwcStrömungsteilerübersichtControl(INormVolumenstromRepository normVolumenstromRepository,
            IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository)
        {
            _normVolumenstromRepository = normVolumenstromRepository;
            InitializeComponent();
        }

        /// <summary>
        /// This is a plain property, so assigning it does not rerun Update. It has to be set before
        /// AuslegungsErgebnis, or AnalyseResults stays null until the result changes again.
        /// </summary>
        public PwcStrömungsteilerAnalyseResultGetter PwcStrömungsteilerAnalyseResultGetter { get; set; }

        public IAuslegungsErgebnis AuslegungsErgebnis
        {
            get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
            set => SetValue(AuslegungsErgebnisProperty, value);
        }

        public IEnumerable<Teilstrecke> SelectedTeilstrecken
        {
            get => (IEnumerable<Teilstrecke>)GetValue(SelectedTeilstreckenProperty);
            set => SetValue(SelectedTeilstreckenProperty, value);
        }

        public IEnumerable<PwcStrömungsteilerAnalyseResult> AnalyseResults
        {
            get => (IEnumerable<PwcStrömungsteilerAnalyseResult>)GetValue(AnalyseResultsProperty);
            private set => SetValue(AnalyseResultsProperty, value);
        }

        private void Update()
        {
            if (AuslegungsErgebnis == null || PwcStrömungsteilerAnalyseResultGetter == null)
            {
                AnalyseResults = null;
                return;
            }

            // Distinct makes a divider that appears in several sections get analysed once.
            // Dividers for which the getter returns null get no row. ToArray runs the getter once
            // here instead of on every enumeration of the rows.
            AnalyseResults = AuslegungsErgebnis.Teilstrecken
                .SelectMany(ts => ts.Bauteile.OfType<Strömungsteiler>())
                .Distinct()
                .Select(strömungsteiler => PwcStrömungsteilerAnalyseResultGetter(_normVolumenstromRepository, strömungsteiler))
                .Where(result => result != null)
                .ToArray();
        }

        private void ÜbersichtGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A row without a pass-through section leaves the current selection as it is.
            // Otherwise the selection is replaced by that single section, which the two-way
            // binding passes on.
            if (ÜbersichtGrid.SelectedItem is PwcStrömungsteilerAnalyseResult result && result.Durchgangsteilstrecke != null)
                SelectedTeilstrecken = new Teilstrecke[] { result.Durchgangsteilstrecke };
        }
    }
}
