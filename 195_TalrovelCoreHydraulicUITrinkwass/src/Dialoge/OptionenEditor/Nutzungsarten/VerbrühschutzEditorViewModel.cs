/*
 * Dialog view model holding two flags that switch scald-protection checks for washbasins and for
 * showers and bathtubs. LoadModel reads the stored validation options from the document repository
 * into the flags, and SaveModel writes the flags into the object that the repository returns.
 * ResetModel takes the flags either from built-in defaults, where both are true, or from the
 * defaults object supplied to the constructor. All loading goes through SetControlsFromModel,
 * whose null handling provides the built-in defaults.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    public class VerbrühschutzEditorViewModel : TalrovelDialogViewModel
    {
        /// <summary>
        /// Source of the document's stored options for load and save.
        /// </summary>
        private readonly IDocumentDataRepository _serviceRuleRepository;
        /// <summary>
        /// Source of the non-code defaults used by ResetModel.
        /// </summary>
        private readonly DefaultHydraulicOptionen _defaultHydraulicOptionen;

        private bool _duscheUndBadewannenAufVerbrühschutzPrüfen;
        private bool _waschtischeAufVerbrühschutzPrüfen;

        public VerbrühschutzEditorViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
        {
            _serviceRuleRepository = serviceRuleRepository;
            _defaultHydraulicOptionen = defaultHydraulicOptionen;
        }
        public bool DuscheUndBadewannenAufVerbrühschutzPrüfen
        {
            get => _duscheUndBadewannenAufVerbrühschutzPrüfen;
            set
            {
                _duscheUndBadewannenAufVerbrühschutzPrüfen = value;
                OnPropertyChanged(nameof(DuscheUndBadewannenAufVerbrühschutzPrüfen));
            }
        }

        public bool WaschtischeAufVerbrühschutzPrüfen
        {
            get => _waschtischeAufVerbrühschutzPrüfen;
            set
            {
                _waschtischeAufVerbrühschutzPrüfen = value;
                OnPropertyChanged(nameof(WaschtischeAufVerbrühschutzPrüfen));
            }
        }

        public void LoadModel()
        {
            var model = _serviceRuleRepository.LoadObject<TrinkwasserValidierungsOptionenViewModel>();
            SetControlsFromModel(model);
        }

        public void SaveModel()
        {
            // Writes into the instance returned by LoadObject; a null result would make
            // SetModelFromControls throw.
            var model = _serviceRuleRepository.LoadObject<TrinkwasserValidierungsOptionenViewModel>();
            SetModelFromControls(model);
        }

        public void ResetModel(bool resetToCodeDefaults)
        {
            // Passing null selects the built-in defaults inside SetControlsFromModel.
            if (resetToCodeDefaults)
                SetControlsFromModel(null);
            else
            {
                var model = _defaultHydraulicOptionen.Optionen.LoadObject<TrinkwasserValidierungsOptionenViewModel>();
                SetControlsFromModel(model);
            }
        }

        private void SetControlsFromModel(TrinkwasserValidierungsOptionenViewModel model)
        {
            // A null model, or a null flag within it, gives true, so both checks default to on.
            WaschtischeAufVerbrühschutzPrüfen = model?.WaschtischeAufVerbrühschutzPrüfen ?? true;
            DuscheUndBadewannenAufVerbrühschutzPrüfen = model?.DuscheUndBadewannenAufVerbrühschutzPrüfen ?? true;
        }

        /// <summary>
        /// Requires a non-null model; it assigns both properties directly.
        /// </summary>
        private void SetModelFromControls(TrinkwasserValidierungsOptionenViewModel model)
        {
            model.WaschtischeAufVerbrühschutzPrüfen = WaschtischeAufVerbrühschutzPrüfen;
            model.DuscheUndBadewannenAufVerbrühschutzPrüfen = DuscheUndBadewannenAufVerbrühschutzPrüfen;
        }
    }
}
