/*
 * A wizard page that lets the user pick one pipe series each for house connection, distribution
 * and floor lines, an insulation product series for two line groups, and a pre-wall system, then
 * writes those choices into the section-type options and component-property options when the
 * wizard completes. The constructor fills the selectable lists once. OnActivatePage loads the
 * component-property model and fills any still-empty selection with a default. IsPageValid
 * requires all six selections. OnWizardCompleted copies them into the shared
 * TeilstreckenOptionenEditorViewModel rows and models and saves.
 * TeilstreckenOptionenEditorViewModel must be assigned before the page is activated, because the
 * insulation defaults and the final writes read its rows.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options
{
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Services.Contracts.Persistence;
    using Talrovel.Common.WPF.Wizards.ViewModels;
    using Talrovel.Core.BauteilLibrary.Contracts;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Model.Extensions;
    using Talrovel.Core.Hydraulic.Services.RohrFolgen;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
    using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
    using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
    using Talrovel.Core.Material.Model;
    using Talrovel.Core.Products;
    using Talrovel.Core.Produktfolgen.Contracts;
    using Talrovel.Material.ProductSeries.Contracts;
    using Talrovel.Material.ProductSeries.Model.Produktfolgen;
    using Talrovel.Ui.Wpf.Graphics;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Media;
    // The pipe series of the pipe-series provider and of the product-series groups (111's types).
    using IProduktfolge = Talrovel.Material.ProductSeries.Contracts.IProduktfolge;
    using Produktfolge = Talrovel.Material.ProductSeries.Model.Produktfolgen.Produktfolge;

    /// <summary>
    /// Settable from outside, and dereferenced without a null check by GetDefaultDämmung,
    /// SetHausAnschluss, SetVerteilung and SetStockwerk.
    /// </summary>
    public class RohrdefinitionenKompaktViewModel : WizardPageViewModel
    {
        private readonly IRohrfolgeProvider _rohrfolgeProvider;
        private readonly IGefiltertesPickerDataRepository _pickerDataRepository;
        private readonly BauteilEigenschaftenOptionenViewModel _bauteilEigenschaftenOptionenViewModel;
        private readonly IAktiveProduktfolgenRepository _aktiveProduktfolgenRepository;
        private readonly IComponentRepository _bauteilRepository;

        public TeilstreckenOptionenEditorViewModel TeilstreckenOptionenEditorViewModel { get; set; }

        public RohrdefinitionenKompaktViewModel(
            IRohrfolgeProvider rohrfolgeProvider,
            IGefiltertesPickerDataRepository pickerDataRepository,
            BauteilEigenschaftenOptionenViewModel bauteilEigenschaftenOptionenViewModel,
            IProductData productData,
            IAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
            IComponentRepository bauteilRepository,
            IManufacturerRepository manufacturerRepository)
            : base(Resources.RohrdefinitionenKompaktVM_Rohrdefinitionen)
        {
            ProductData = productData;
            ManufacturerRepository = manufacturerRepository;
            // Image shown for the page, loaded from the assembly's resources.
            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/factory_128.png");
            _rohrfolgeProvider = rohrfolgeProvider;
            _pickerDataRepository = pickerDataRepository;
            _bauteilEigenschaftenOptionenViewModel = bauteilEigenschaftenOptionenViewModel;
            _aktiveProduktfolgenRepository = aktiveProduktfolgenRepository;
            _bauteilRepository = bauteilRepository;
            // The three pipe-series lists are built once here, always for medium PWC, so later
            // changes in the provider do not reach this page instance.
            AvailableProduktfolgenHausanschluss = GetAvailableRohrfolgen(TeilstreckenTyp.Trinkwasser.HausanschlussLeitung);
            AvailableProduktfolgenVerteilung = GetAvailableRohrfolgen(TeilstreckenTyp.Trinkwasser.VerteilungsLeitung);
            AvailableProduktfolgenStockwerk = GetAvailableRohrfolgen(TeilstreckenTyp.Trinkwasser.StockwerksLeitung);
            // Insulation choices come from the product-series group with key "TW-DAEMMUNG", not
            // from the pipe-series provider.
            AvailableDämmung = productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe("TW-DAEMMUNG").Produktfolgen;
        }

        protected override void OnActivatePage()
        {
            base.OnActivatePage();
            // LoadModel must run before the pre-wall default below, which reads
            // Model.VorwandSystemId.
            _bauteilEigenschaftenOptionenViewModel.LoadModel();

            AvailableVorwandSysteme = _pickerDataRepository.GetAvailableValues("Vorwandsystem");

            // The ?? keeps a selection made on an earlier visit of the page, so a default is
            // applied only while the value is still null. A default is the list entry whose Id
            // equals the provider's default series for that section type and PWC.
            SelectedHausanschluss = SelectedHausanschluss ?? AvailableProduktfolgenHausanschluss.FirstOrDefault(w => w.Id == _rohrfolgeProvider.GetDefaultRohrfolge(TeilstreckenTyp.Trinkwasser.HausanschlussLeitung, Medium.PWC)?.Id);
            SelectedVerteilung = SelectedVerteilung ?? AvailableProduktfolgenVerteilung.FirstOrDefault(w => w.Id == _rohrfolgeProvider.GetDefaultRohrfolge(TeilstreckenTyp.Trinkwasser.VerteilungsLeitung, Medium.PWC)?.Id);
            SelectedStockwerk = SelectedStockwerk ?? AvailableProduktfolgenStockwerk.FirstOrDefault(w => w.Id == _rohrfolgeProvider.GetDefaultRohrfolge(TeilstreckenTyp.Trinkwasser.StockwerksLeitung, Medium.PWC)?.Id);
            // The pre-wall default is the picker record whose Key matches the id stored in the
            // loaded component-property model.
            SelectedVorwandSystem = SelectedVorwandSystem ?? AvailableVorwandSysteme.FirstOrDefault(v => v.Key == _bauteilEigenschaftenOptionenViewModel.Model.VorwandSystemId);
            // Only the distribution row is consulted for this default, even though the chosen
            // insulation is later written to distribution and riser rows alike.
            SelectedDämmungVerteilungsSteigFallLeitung = SelectedDämmungVerteilungsSteigFallLeitung ?? GetDefaultDämmung(TeilstreckenTyp.Trinkwasser.VerteilungsLeitung);
            SelectedDämmungStockwerksRingEinzelLeitung = SelectedDämmungStockwerksRingEinzelLeitung ?? GetDefaultDämmung(TeilstreckenTyp.Trinkwasser.StockwerksLeitung);
        }

        /// <summary>
        /// Takes the insulation fixed on the first row of the given section type. If no row exists,
        /// or its FestgelegteProduktfolgeId is null, it takes the first available insulation. If
        /// the id is set but absent from AvailableDämmung, the result is null and IsPageValid then
        /// fails.
        /// </summary>
        private Produktfolge GetDefaultDämmung(TeilstreckenTyp teilstreckenTyp)
        {
            var tWRohrsystemVieModels = TeilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels.ToArray();
            var produktfolgeId = tWRohrsystemVieModels.Where(t => t.Model.TeilstreckenTyp == teilstreckenTyp).Select(p => p.Model.Dämmung.FestgelegteProduktfolgeId).FirstOrDefault();
            if (produktfolgeId != null)
            {
                return AvailableDämmung.FirstOrDefault(d => d.Id == produktfolgeId);
            }

            return AvailableDämmung.FirstOrDefault();
        }

        protected override string GetSummaryText()
        {
            var stringBuilder = new StringBuilder();
            // U+2028 is the Unicode line separator, appended after the text in addition to
            // AppendLine's newline.
            stringBuilder.AppendLine(Resources.RohrdefinitionenKompaktVM_RohrfolgenFestgelegt + "\u2028");

            stringBuilder.AppendLine(" Hausanschlussleitung: ");
            // The three pipe selections are dereferenced directly, so building the summary needs
            // them to be non-null. Only the pre-wall system is read null-conditionally.
            stringBuilder.AppendFormat("{0}\u2028", SelectedHausanschluss.Name);

            stringBuilder.AppendLine(Resources.RohrdefinitionenKompaktVM_VerteilungsleitungEtc);
            stringBuilder.AppendFormat("{0}\u2028", SelectedVerteilung.Name);

            stringBuilder.AppendLine(Resources.RohrdefinitionenKompaktVM_StockwerksleitungEtc);
            stringBuilder.AppendFormat("{0}\u2028", SelectedStockwerk.Name);
            stringBuilder.AppendLine("\u2028");

            // With no pre-wall system selected, the format argument is null and that placeholder
            // is filled with an empty string.
            stringBuilder.AppendFormat(Resources.RohrdefinitionenKompaktVM_Eingestellt, SelectedVorwandSystem?.DisplayName);
            return stringBuilder.ToString();
        }

        protected override bool IsPageValid()
        {
            // The page is valid only when every one of the six selections is set. Selections that
            // hold a value are not checked against the current lists.
            if (SelectedHausanschluss == null || SelectedVerteilung == null || SelectedStockwerk == null || SelectedVorwandSystem == null || SelectedDämmungVerteilungsSteigFallLeitung == null || SelectedDämmungStockwerksRingEinzelLeitung == null)
            {
                return false;
            }

            return true;
        }

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();

            // Row values are set first so that SaveModel below persists them together with the
            // insulation changes that SetVerteilung and SetStockwerk make on the editor's model.
            SetHausAnschluss();
            SetVerteilung();
            SetStockwerk();

            TeilstreckenOptionenEditorViewModel.SaveModel();

            // The pre-wall id is written to the model and saved before SetVerteilung reads it back
            // from that same model.
            _bauteilEigenschaftenOptionenViewModel.Model.VorwandSystemId = SelectedVorwandSystem.Key;
            _bauteilEigenschaftenOptionenViewModel.SaveModel();
            // Passes the pre-wall id to the active-product-series repository under the key
            // "Trinkwasser", together with the component repository.
            _aktiveProduktfolgenRepository.SetVorwandsystem("Trinkwasser", _bauteilEigenschaftenOptionenViewModel.Model.VorwandSystemId, _bauteilRepository);
        }

        private void SetHausAnschluss()
        {
            // Every house connection entry gets the same pipe series. The rows' symbol ids are section type and
            // medium, so the drinking-water rows are all the panel's rows, picked by section type.
            var hausAnschlussViewModel = TeilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels
                .Where(t => t.Model.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.HausanschlussLeitung).ToArray();
            // An empty result leaves nothing changed. Every matching row gets the identical Id.
            foreach (var hausAnschlussLeitungViewModel in hausAnschlussViewModel)
            {
                hausAnschlussLeitungViewModel.RohrFolgeId = SelectedHausanschluss.Id;
            }
        }

        private void SetVerteilung()
        {
            var tWRohrsystemVieModels = TeilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels.ToArray();
            // The distribution pipe series covers distribution and riser lines.
            var verteilungsleitungen = tWRohrsystemVieModels.Where(t => t.Model.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.VerteilungsLeitung || t.Model.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung).ToArray();
            foreach (var verteilungsleitung in verteilungsleitungen)
            {
                verteilungsleitung.RohrFolgeId = SelectedVerteilung.Id;
            }

            // Insulation is set on the editor model's section types, not on the row view models
            // used for the pipe series. Each matching entry switches to catalogue-based
            // calculation with the selected insulation id.
            var dämmung = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(t => t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.VerteilungsLeitung
                                                                                                     || t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung).ToArray();
            foreach (var d in dämmung)
            {
                d.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog(SelectedDämmungVerteilungsSteigFallLeitung.Id);
            }
        }

        /// <summary>
        /// One floor-line choice covers three section types: floor lines, floor ring lines and
        /// single supply lines. The same three types receive the second insulation selection.
        /// </summary>
        private void SetStockwerk()
        {
            var tWRohrsystemVieModels = TeilstreckenOptionenEditorViewModel.TeilstreckenTypOptionViewModels.ToArray();
            var stockwerkLeitungen = tWRohrsystemVieModels.Where(t => t.Model.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksLeitung || t.Model.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung || t.Model.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.EinzelZuleitung).ToArray();
            foreach (var stockwerkLeitung in stockwerkLeitungen)
            {
                stockwerkLeitung.RohrFolgeId = SelectedStockwerk.Id;
            }

            var dämmung = TeilstreckenOptionenEditorViewModel.Model.TeilstreckenTypen.Where(t => t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksLeitung || t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung || t.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.EinzelZuleitung).ToArray();
            foreach (var d in dämmung)
            {
                d.Dämmung.SetToDämmstoffBerechnungsArtNachKatalog(SelectedDämmungStockwerksRingEinzelLeitung.Id);
            }
        }

        /// <summary>
        /// Filled in the constructor. The Selected* defaults are looked up in these lists.
        /// </summary>
        public List<IProduktfolge> AvailableProduktfolgenHausanschluss { get; set; }
        public List<IProduktfolge> AvailableProduktfolgenVerteilung { get; set; }
        public List<IProduktfolge> AvailableProduktfolgenStockwerk { get; set; }

        private IProduktfolge _selectedHausanschluss;
        public IProduktfolge SelectedHausanschluss
        {
            get { return _selectedHausanschluss; }
            set
            {
                // A value is stored only while this page type is the wizard's active page.
                // Otherwise, or when ActivePage is null, the assignment is silently dropped and
                // the old value stays, including for the ?? defaults in OnActivatePage.
                if (Wizard.ActivePage?.GetType() == typeof(RohrdefinitionenKompaktViewModel))
                {
                    _selectedHausanschluss = value;
                }
            }
        }

        private IProduktfolge _selectedVerteilung;
        public IProduktfolge SelectedVerteilung
        {
            get { return _selectedVerteilung; }
            set
            {
                if (Wizard.ActivePage?.GetType() == typeof(RohrdefinitionenKompaktViewModel))
                {
                    _selectedVerteilung = value;
                }
            }
        }

        private IProduktfolge _selectedStockwerk;
        public IProduktfolge SelectedStockwerk
        {
            get { return _selectedStockwerk; }
            set
            {
                if (Wizard.ActivePage?.GetType() == typeof(RohrdefinitionenKompaktViewModel))
                {
                    _selectedStockwerk = value;
                }
            }
        }

        /// <summary>
        /// Each get creates a new image from the resource. No instance is cached.
        /// </summary>
        public ImageSource Hausanschlussleitung => ImageHelper.CreateBitmapImageFromResource(this, "Images/Hausanschlussleitung.png");
        public ImageSource Verteilungsleitung => ImageHelper.CreateBitmapImageFromResource(this, "Images/Verteilungsleitung.png");
        public ImageSource Stockwerksleitung => ImageHelper.CreateBitmapImageFromResource(this, "Images/Stockwerksleitung.png");
        public IEnumerable<IPickerRecord> AvailableVorwandSysteme { get; set; }
        /// <summary>
        /// Unlike the three pipe selections, this and the two insulation selections store every
        /// assignment, whichever page is active.
        /// </summary>
        public IPickerRecord SelectedVorwandSystem { get; set; }
        public List<Produktfolge> AvailableDämmung { get; set; }
        public Produktfolge SelectedDämmungVerteilungsSteigFallLeitung { get; set; }
        public Produktfolge SelectedDämmungStockwerksRingEinzelLeitung { get; set; }
        /// <summary>
        /// Kept for bindings. The constructor itself uses it only to fetch the insulation group.
        /// </summary>
        public IProductData ProductData { get; }
        public IManufacturerRepository ManufacturerRepository { get; }

        /// <summary>
        /// The pipe series of the section type's cold-water symbol (symbol ids are section type and medium; one
        /// choice here sets the series of every medium's row), as are the defaults in OnActivatePage.
        /// </summary>
        public List<IProduktfolge> GetAvailableRohrfolgen(TeilstreckenTyp teilstreckenTyp)
        {
            return _rohrfolgeProvider.GetRohrfolgen(teilstreckenTyp, Medium.PWC).ToList();
        }
    }
}
