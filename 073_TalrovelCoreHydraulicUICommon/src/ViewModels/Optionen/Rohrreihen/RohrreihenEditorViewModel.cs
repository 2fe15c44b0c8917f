using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen
{
    /// <summary>
    /// The pipe series panel of a trade's options: for the pipes of a selected pipe series, whether
    /// they are offered and whether they are laid bent. It edits a copy of the options' hidden pipes
    /// and laying types and writes it back on SaveModel.
    /// </summary>
    public abstract class RohrreihenEditorViewModel : HydraulikOptionenEditorPanelViewModel<RohrreihenModel>
    {
        private readonly OptionenViewModel _optionen;
        private readonly IProductData _productData;
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private RohrfolgeMitRohrSymbol _selectedRohrfolge;

        protected RohrreihenEditorViewModel(IDocumentDataRepository serviceRuleRepository, OptionenViewModel optionen,
            IProductData productData, Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            DefaultHydraulicOptionen defaultHydraulicOptionen, IMaterialRepository materialRepository)
            : base("E_Material.30", Resources.OptionenViewModel_Material, Resources.OptionenViewModel_Rohrreihen,
                serviceRuleRepository, defaultHydraulicOptionen)
        {
            _optionen = optionen;
            _productData = productData;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
        }

        public virtual bool SindSpezielleSpaltenVisible => false;

        public virtual bool IsColumnGebogenVisible => false;

        public virtual bool IsColumnMittlereWärmeleitfähigkeitVisible => true;

        public virtual bool IsColumnSpezifischerWärmeverlustVisible => true;

        /// <summary>
        /// The series of all pipe groups; filled by LoadModel.
        /// </summary>
        public IEnumerable<RohrfolgeMitRohrSymbol> AvailableRohrfolgen { get; private set; } = Enumerable.Empty<RohrfolgeMitRohrSymbol>();

        /// <summary>
        /// Selecting a series lists its pipes in AvailableRohre.
        /// </summary>
        public RohrfolgeMitRohrSymbol SelectedRohrfolge
        {
            get => _selectedRohrfolge;
            set
            {
                _selectedRohrfolge = value;
                CreateAvailableRohre();
                OnPropertyChanged(nameof(SelectedRohrfolge));
            }
        }

        public List<RohrViewModel> AvailableRohre { get; private set; } = new List<RohrViewModel>();

        public override void LoadModel()
        {
            Model = CreateClone(new RohrreihenModel { AusgeblendeteRohre = _optionen.AusgeblendeteRohre, VerlegeArten = _optionen.VerlegeArten });
            AvailableRohrfolgen = _rohrfolgeProviderFactory().GetGruppierteRohrfolgenMitRohrSymbols().SelectMany(gruppe => gruppe).ToList();
            SelectedRohrfolge = AvailableRohrfolgen.FirstOrDefault();
        }

        public override void SaveModel()
        {
            _optionen.AusgeblendeteRohre.Clear();
            _optionen.AusgeblendeteRohre.AddRange(Model.AusgeblendeteRohre);
            _optionen.VerlegeArten.Clear();
            _optionen.VerlegeArten.AddRange(Model.VerlegeArten);
        }

        /// <summary>
        /// The code knows no hidden pipes and no laying types; the manufacturer's options bring theirs.
        /// </summary>
        public override void ResetModel(bool resetToCodeDefaults)
        {
            var optionen = DefaultHydraulicOptionen.Optionen;
            Model = resetToCodeDefaults
                ? new RohrreihenModel()
                : CreateClone(new RohrreihenModel { AusgeblendeteRohre = optionen.AusgeblendeteRohre, VerlegeArten = optionen.VerlegeArten });
            CreateAvailableRohre();
        }

        private void CreateAvailableRohre()
        {
            AvailableRohre = _selectedRohrfolge == null
                ? new List<RohrViewModel>()
                : _selectedRohrfolge.Rohrfolge.Produkte
                    .Select(produkt => _productData.TechnischeDatenRepository.GetProdukt<IRohr>(produkt.DatanormLink))
                    .Where(rohr => rohr != null)
                    .Select(rohr => new RohrViewModel(rohr, _selectedRohrfolge, Model))
                    .ToList();
            OnPropertyChanged(nameof(AvailableRohre));
        }
    }
}
