/*
 * Options panel view model that lets the user pick a simultaneity calculation rule and edit three
 * temperatures. The rule list comes from the rule repository at construction. The chosen rule
 * lives in a field, not in the model. LoadModel sets it from Model.GleichzeitigkeitId, ResetModel
 * forces it to the DIN 4708 rule, and SaveModelBack writes its Id into Model before mapping Model
 * onto the original. The temperatures use the same globalizer-to-private-setter pattern as the
 * other panels, and the chart view model is built fresh from the current selection.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.Wpf.ViewModels;
using Resources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;
using ServiceRules = Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    public class DezentraleTweOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<DezentraleTweOptionenViewModel>, IHeizungsOptionenPanelViewModel
    {
        /// <summary>
        /// Stays null until a rule is set or the getter's fallback fills it in.
        /// </summary>
        private GleichzeitigkeitsBerechnungsRegel _selectedGleichzeitigkeit;
        private readonly TemperaturGlobalizer _gPwcEintrittsTemperatur;
        private readonly TemperaturGlobalizer _gDezentralePwhTemperaturOhneZirkulation;
        private readonly TemperaturGlobalizer _gDezentralePwhTemperaturMitZirkulation;

        public DezentraleTweOptionenEditorPanelViewModel(
            IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("E_Berechnung", Resources.OptionenViewModel_Berechnung, ServiceRules.OptionenViewModel_Dezentrale_TWE,
                   serviceRuleRepository, defaultHydraulicOptionen)
        {
            // Filled before anything reads SelectedGleichzeitigkeit, because the getter falls back
            // to this list.
            AvailableGleichzeitigkeiten = GleichzeitigkeitsBerechnungsRegelnRepository.VerfügbareRegeln;

            _gPwcEintrittsTemperatur = new TemperaturGlobalizer(() => Model.PwcEintrittsTemperatur, t =>
            {
                SetPwcEintrittsTemperatur(t);
            });

            // The getter casts the model value to Temperatur for the globalizer, and the setter
            // stores the Temperatur it receives back into the model.
            _gDezentralePwhTemperaturOhneZirkulation = new TemperaturGlobalizer(() => (Temperatur)Model.DezentralePwhTemperaturOhneZirkulation, t =>
            {
                SetDezentralePwhTemperaturOhneZirkulation(t);
            });

            _gDezentralePwhTemperaturMitZirkulation = new TemperaturGlobalizer(() => (Temperatur)Model.DezentralePwhTemperaturMitZirkulation, t =>
            {
                SetDezentralePwhTemperaturMitZirkulation(t);
            });
        }

        #region properties

        public IList<GleichzeitigkeitsBerechnungsRegel> AvailableGleichzeitigkeiten { get; set; }

        public GleichzeitigkeitsBerechnungsRegel SelectedGleichzeitigkeit
        {
            // Lazy fallback: while the field is null, the first available rule is taken and
            // cached. If the list is empty, the field stays null and the lookup is retried on the
            // next read. Setting null later turns the fallback back on.
            get { return _selectedGleichzeitigkeit ?? (_selectedGleichzeitigkeit = AvailableGleichzeitigkeiten.FirstOrDefault()); }
            set
            {
                _selectedGleichzeitigkeit = value;
                // An empty property name tells INotifyPropertyChanged listeners that all
                // properties changed, so dependent values such as GleichzeitigkeitenChartViewModel
                // are re-read too.
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// The assignment below goes through the setter, so a reset also raises the all-properties
        /// notification.
        /// </summary>
        public override void ResetModel(bool resetToCodeDefaults)
        {
            base.ResetModel(resetToCodeDefaults);
            // The base reset runs first, then the selection is forced to the DIN 4708 rule,
            // whatever the model held before.
            SelectedGleichzeitigkeit = GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(StandardGleichzeitigkeiten.Din4708.ToString());
        }

        public override void LoadModel()
        {
            base.LoadModel();

            // Runs after base.LoadModel so that Model already holds the loaded id. Whatever the
            // repository returns for that id is stored as is, and a null result means the next
            // read falls back to the first available rule.
            SelectedGleichzeitigkeit = GleichzeitigkeitsBerechnungsRegelnRepository.GetGleichzeitigkeitsBerechnungsRegel(Model.GleichzeitigkeitId);
        }

        protected override void SaveModelBack(DezentraleTweOptionenViewModel originalModel)
        {
            // Uses the backing field, not the property, so the getter's fallback is not applied
            // here and a selection must already exist. The Id is written before Mapper.Map so that
            // the copy to originalModel includes it.
            Model.GleichzeitigkeitId = _selectedGleichzeitigkeit.Id;
            Mapper.Map(Model, originalModel);
            base.SaveModelBack(originalModel);
        }

        public GleichzeitigkeitenChartViewModel GleichzeitigkeitenChartViewModel
        {
            // Creates a new chart view model on every read. Returns null when no rule is selected.
            get { return SelectedGleichzeitigkeit == null ? null : new GleichzeitigkeitenChartViewModel(SelectedGleichzeitigkeit); }
        }

        public string PwcEintrittsTemperaturString
        {
            get { return _gPwcEintrittsTemperatur.StringValue; }
            set { _gPwcEintrittsTemperatur.StringValue = value; }
        }

        /// <summary>
        /// Equality guard: writes and notifies only on a real change, like the two setters below.
        /// </summary>
        private void SetPwcEintrittsTemperatur(Temperatur value)
        {
            if (Model.PwcEintrittsTemperatur == value)
                return;
            Model.PwcEintrittsTemperatur = value;
            OnPropertyChanged(nameof(PwcEintrittsTemperaturString));
        }

        public string DezentralePwhTemperaturOhneZirkulationString
        {
            get { return _gDezentralePwhTemperaturOhneZirkulation.StringValue; }
            set { _gDezentralePwhTemperaturOhneZirkulation.StringValue = value; }
        }

        private void SetDezentralePwhTemperaturOhneZirkulation(Temperatur value)
        {
            if (Model.DezentralePwhTemperaturOhneZirkulation == value)
                return;
            Model.DezentralePwhTemperaturOhneZirkulation = value;
            OnPropertyChanged(nameof(DezentralePwhTemperaturOhneZirkulationString));
        }

        public string DezentralePwhTemperaturMitZirkulationString
        {
            get { return _gDezentralePwhTemperaturMitZirkulation.StringValue; }
            set { _gDezentralePwhTemperaturMitZirkulation.StringValue = value; }
        }

        private void SetDezentralePwhTemperaturMitZirkulation(Temperatur value)
        {
            if (Model.DezentralePwhTemperaturMitZirkulation == value)
                return;
            Model.DezentralePwhTemperaturMitZirkulation = value;
            OnPropertyChanged(nameof(DezentralePwhTemperaturMitZirkulationString));
        }



        #endregion properties
    }
}
