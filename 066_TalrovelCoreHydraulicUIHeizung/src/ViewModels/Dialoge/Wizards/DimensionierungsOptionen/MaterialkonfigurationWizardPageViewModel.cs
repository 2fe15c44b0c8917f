/*
 * A wizard page where the user picks one pipe series and one insulation product series for each of
 * three groups of heating pipe sections: generator lines, distribution plus riser/drop lines, and
 * floor plus connection lines. The constructor fills the choice lists from the pipe series
 * provider and the insulation group. OnActivatePage loads the shared section options editor and
 * preselects defaults. IsPageValid requires all six choices, and GetSummaryText reports them.
 * OnWizardCompleted writes the choices into the editor's option view models of matching section
 * types and saves the editor's model.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialoge.Wizards.DimensionierungsOptionen
{
    public class MaterialkonfigurationWizardPageViewModel : Talrovel.Common.WPF.Wizards.ViewModels.WizardPageViewModel
    {
        private readonly IRohrfolgeProvider _rohrfolgeProvider;

        /// <summary>
        /// Shared state with the rest of the wizard: GetProduktfolge reads the fixed insulation ids
        /// from it, and OnWizardCompleted writes pipe series and insulation into it before saving.
        /// </summary>
        private readonly TeilstreckenOptionenEditorViewModel _teilstreckenOptionenEditorViewModel;

        /// <summary>
        /// The three pipe series backing fields only change through their setters, which drop
        /// values unless this page is the active one.
        /// </summary>
        private IProduktfolge _selectedRohrfolgenThermischerErzeugerLeitung;

        private IProduktfolge _selectedRohrfolgenVerteilungSteigFallLeitung;

        private IProduktfolge _selectedRohrfolgenStockwerkAnschlussLeitung;

        public IProductData ProductData { get; }

        public IManufacturerRepository ManufacturerRepository { get; }

        public MaterialkonfigurationWizardPageViewModel(
            IRohrfolgeProvider rohrfolgeProvider,
            IProductData productData,
            HeizungsTeilstreckenOptionenEditorViewModel teilstreckenOptionenEditorViewModel,
            IManufacturerRepository manufacturerRepository)
            : base(Resources.MaterialkonfigurationWizardPageVM_Materialkonfiguration)
        {
            ProductData = productData;
            ManufacturerRepository = manufacturerRepository;

            _rohrfolgeProvider = rohrfolgeProvider;

            _teilstreckenOptionenEditorViewModel = teilstreckenOptionenEditorViewModel;

            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/factory_128.png");

            // All choice lists are requested with Medium.Unspecified, while the defaults in
            // OnActivatePage are requested for Medium.Wasser.
            AvailableRohrfolgenThermischerErzeugerLeitung = GetAvailableRohrfolgen(TeilstreckenTyp.Heizung.KesselLeitung);
            AvailableRohrfolgenStockwerkAnschlussLeitung = GetAvailableRohrfolgen(TeilstreckenTyp.Heizung.StockwerksLeitung);

            var rohrfolgenVerteilungsleitung = GetAvailableRohrfolgen(TeilstreckenTyp.Heizung.VerteilungsLeitung);
            var rohrfolgenSteigfallleitung = GetAvailableRohrfolgen(TeilstreckenTyp.Heizung.SteigOderFallLeitung);
            // Distribution and riser/drop lines share one selection, so their series are merged,
            // and Distinct drops entries that both lists return as equal. Example: A,B plus B,C
            // gives A,B,C.
            AvailableRohrfolgenVerteilungSteigFallLeitung = new List<IProduktfolge>(rohrfolgenVerteilungsleitung.Concat(rohrfolgenSteigfallleitung).Distinct());
            
            // One insulation list serves all three section groups.
            AvailableDämmung = productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe("HZ-DAEMMUNG").Produktfolgen;
        }

        public List<IProduktfolge> AvailableRohrfolgenThermischerErzeugerLeitung { get; set; }

        public List<IProduktfolge> AvailableRohrfolgenVerteilungSteigFallLeitung { get; set; }

        public List<IProduktfolge> AvailableRohrfolgenStockwerkAnschlussLeitung { get; set; }

        public IProduktfolge SelectedRohrfolgenThermischerErzeugerLeitung
        {
            get => _selectedRohrfolgenThermischerErzeugerLeitung;
            set
            {
                // Assignments made while another page type is active, or while no page is active,
                // are ignored. The defaults set in OnActivatePage also pass through here, so they
                // only stick if the wizard already reports this page as active at that point.
                if (Wizard.ActivePage?.GetType() == typeof(MaterialkonfigurationWizardPageViewModel))
                {
                    _selectedRohrfolgenThermischerErzeugerLeitung = value;
                }
            }
        }

        public IProduktfolge SelectedRohrfolgenVerteilungSteigFallLeitung
        {
            get => _selectedRohrfolgenVerteilungSteigFallLeitung;
            set
            {
                if (Wizard.ActivePage?.GetType() == typeof(MaterialkonfigurationWizardPageViewModel))
                {
                    _selectedRohrfolgenVerteilungSteigFallLeitung = value;
                }
            }
        }

        public IProduktfolge SelectedRohrfolgenStockwerkAnschlussLeitung
        {
            get => _selectedRohrfolgenStockwerkAnschlussLeitung;
            set
            {
                if (Wizard.ActivePage?.GetType() == typeof(MaterialkonfigurationWizardPageViewModel))
                {
                    _selectedRohrfolgenStockwerkAnschlussLeitung = value;
                }
            }
        }

        /// <summary>
        /// The insulation selections below have no active-page guard, unlike the pipe series
        /// selections.
        /// </summary>
        public List<Produktfolge> AvailableDämmung { get; set; }

        public Produktfolge SelectedDämmungThermischerErzeugerLeitung { get; set; }

        public Produktfolge SelectedDämmungVerteilungSteigFallLeitung { get; set; }

        public Produktfolge SelectedDämmungStockwerkAnschlussLeitung { get; set; }

        protected override void OnActivatePage()
        {
            base.OnActivatePage();

            // The editor model is loaded while no generator-line series is selected. That is the
            // first activation, or a later one if no default matched before. It must be loaded
            // before GetProduktfolge reads the editor's option view models.
            if (SelectedRohrfolgenThermischerErzeugerLeitung == null)
            {
                _teilstreckenOptionenEditorViewModel.LoadModel();
            }

            if (SelectedRohrfolgenThermischerErzeugerLeitung == null)
            {
                // The default is matched by Id against the available list. If the provider has no
                // default, or its Id is missing from the list, the selection stays null and
                // IsPageValid fails until the user picks one.
                var defaultId = _rohrfolgeProvider.GetDefaultRohrfolge(TeilstreckenTyp.Heizung.KesselLeitung, Medium.Wasser)?.Id;
                SelectedRohrfolgenThermischerErzeugerLeitung =
                    AvailableRohrfolgenThermischerErzeugerLeitung.FirstOrDefault(w => w.Id == defaultId);
            }

            if (SelectedRohrfolgenStockwerkAnschlussLeitung == null)
            {
                var defaultId = _rohrfolgeProvider.GetDefaultRohrfolge(TeilstreckenTyp.Heizung.StockwerksLeitung, Medium.Wasser)?.Id;
                SelectedRohrfolgenStockwerkAnschlussLeitung =
                    AvailableRohrfolgenStockwerkAnschlussLeitung.FirstOrDefault(w => w.Id == defaultId);
            }

            if (SelectedRohrfolgenVerteilungSteigFallLeitung == null)
            {
                // The combined distribution/riser list takes its default from the
                // VerteilungsLeitung type only.
                var defaultId = _rohrfolgeProvider.GetDefaultRohrfolge(TeilstreckenTyp.Heizung.VerteilungsLeitung, Medium.Wasser)?.Id;
                SelectedRohrfolgenVerteilungSteigFallLeitung =
                    AvailableRohrfolgenVerteilungSteigFallLeitung.FirstOrDefault(w => w.Id == defaultId);
            }

            if (SelectedDämmungThermischerErzeugerLeitung == null)
            {
                SelectedDämmungThermischerErzeugerLeitung = GetProduktfolge(TeilstreckenTyp.Heizung.KesselLeitung);
            }

            if (SelectedDämmungStockwerkAnschlussLeitung == null)
            {
                SelectedDämmungStockwerkAnschlussLeitung = GetProduktfolge(TeilstreckenTyp.Heizung.StockwerksLeitung);
            }

            if (SelectedDämmungVerteilungSteigFallLeitung == null)
            {
                // As with the pipe series, the distribution/riser insulation default is read from
                // VerteilungsLeitung options only.
                SelectedDämmungVerteilungSteigFallLeitung = GetProduktfolge(TeilstreckenTyp.Heizung.VerteilungsLeitung);
            }
        }

        /// <summary>
        /// Takes the fixed insulation id of the first option view model of the given type. If that
        /// id exists, it returns the matching entry in AvailableDämmung, or null when none matches.
        /// If there is no such option or its id is null, it falls back to the first insulation in
        /// the group, which is null when the group is empty.
        /// </summary>
        private Produktfolge GetProduktfolge(TeilstreckenTyp teilstreckentyp)
        {
            var produktfolgeId = _teilstreckenOptionenEditorViewModel
                .TeilstreckenTypOptionViewModels
                .Where(t => t.Model.TeilstreckenTyp == teilstreckentyp)
                .Select(p => p.Model.Dämmung.FestgelegteProduktfolgeId).
                FirstOrDefault();
            if (produktfolgeId != null)
            {
                return AvailableDämmung.FirstOrDefault(d => d.Id == produktfolgeId);
            }
            else
            {
                return AvailableDämmung.FirstOrDefault();
            }
        }

        /// <summary>
        /// Builds three blocks, one for each section group. Each block has a heading line, a pipe
        /// series line and an insulation line. Lines end with U+2028 line separators, and an extra
        /// separator stands between blocks. Reading Name on each selection assumes all six are set,
        /// which IsPageValid requires.
        /// </summary>
        protected override string GetSummaryText()
        {
            var sb = new StringBuilder();

            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_FestlegungFließgeschwindigkeit);

            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Erzeugerleitung +
                            "\u2028");

            // The Rohrfolge and Dämmung resources are used as format strings with the selected
            // Name as their argument.
            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Rohrfolge +
                            "\u2028",
                SelectedRohrfolgenThermischerErzeugerLeitung.Name);
            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Dämmung +
                            "\u2028",
                SelectedDämmungThermischerErzeugerLeitung.Name);
            sb.AppendFormat("\u2028");

            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_VerteilungsleitungSteigFallleitung +
                            "\u2028");

            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Rohrfolge +
                            "\u2028",
                SelectedRohrfolgenVerteilungSteigFallLeitung.Name);
            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Dämmung +
                            "\u2028",
                SelectedDämmungVerteilungSteigFallLeitung.Name);
            sb.AppendFormat("\u2028");

            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_StockwerksleitungAnschlussleitung +
                            "\u2028");
            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Rohrfolge +
                            "\u2028",
                SelectedRohrfolgenStockwerkAnschlussLeitung.Name);
            sb.AppendFormat(Resources.MaterialkonfigurationWizardPageVM_Dämmung +
                            "\u2028",
                SelectedDämmungStockwerkAnschlussLeitung.Name);

            return sb.ToString();
        }

        /// <summary>
        /// The three pipe series and the three insulations must all be selected.
        /// </summary>
        protected override bool IsPageValid()
        {
            if (SelectedRohrfolgenThermischerErzeugerLeitung == null ||
                SelectedRohrfolgenStockwerkAnschlussLeitung == null ||
                SelectedRohrfolgenVerteilungSteigFallLeitung == null ||
                SelectedDämmungThermischerErzeugerLeitung == null ||
                SelectedDämmungStockwerkAnschlussLeitung == null ||
                SelectedDämmungVerteilungSteigFallLeitung == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies each group's choice into every option view model of the matching section types.
        /// The insulation is applied through SetToDämmstoffBerechnungsArtNachKatalog with the
        /// selected insulation's Id. Each filter is materialized with ToArray before the loop body
        /// changes the view models.
        /// </summary>
        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();

            foreach (var rohr in _teilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels
                .Where(t => t.Model.TeilstreckenTyp == TeilstreckenTyp.Heizung.KesselLeitung).ToArray())
            {
                rohr.RohrFolgeId = SelectedRohrfolgenThermischerErzeugerLeitung.Id;
                rohr.Model.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog(SelectedDämmungThermischerErzeugerLeitung.Id);
            }

            // Distribution and riser/drop options both receive the single combined selection.
            foreach (var rohr in _teilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels
                .Where(t => (t.Model.TeilstreckenTyp == TeilstreckenTyp.Heizung.VerteilungsLeitung || t.Model.TeilstreckenTyp == TeilstreckenTyp.Heizung.SteigOderFallLeitung)).ToArray())
            {
                rohr.RohrFolgeId = SelectedRohrfolgenVerteilungSteigFallLeitung.Id;
                rohr.Model.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog(SelectedDämmungVerteilungSteigFallLeitung.Id);
            }

            // EinzelZuleitung sections receive the floor/connection choice too, although this page
            // offers no list of their own for them.
            foreach (var rohr in _teilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels
                .Where(t => (t.Model.TeilstreckenTyp == TeilstreckenTyp.Heizung.StockwerksLeitung ||  t.Model.TeilstreckenTyp == TeilstreckenTyp.Heizung.EinzelZuleitung)).ToArray())
            {
                rohr.RohrFolgeId = SelectedRohrfolgenStockwerkAnschlussLeitung.Id;
                rohr.Model.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog(SelectedDämmungStockwerkAnschlussLeitung.Id);
            }

            // Saving comes after all three groups have been written, so the saved model holds
            // every choice.
            _teilstreckenOptionenEditorViewModel.SaveModel();
        }

        /// <summary>
        /// Each call queries the provider with Medium.Unspecified and returns a new list.
        /// </summary>
        public List<IProduktfolge> GetAvailableRohrfolgen(TeilstreckenTyp teilstreckenTyp)
        {
            return _rohrfolgeProvider.GetRohrfolgen(teilstreckenTyp, Medium.Unspecified).ToList();
        }
    }
}
