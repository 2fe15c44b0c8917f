/*
 * Edits heating and cooling system temperatures and fluid choices through two child
 * SystemTemperaturenViewModel instances that are seeded from the base panel's Model when
 * constructed. SaveModelBack copies the child values back into the Model before the base save
 * runs. Validity is the conjunction of both children, and their IsValid change notifications are
 * re-raised on this panel so bindings to its IsValid refresh.
 */
using System.ComponentModel;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    public class SystemTemperaturenOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<HeizungsSystemTemperaturOptionenViewModel>, IHeizungsOptionenPanelViewModel, ISystemTemperaturenTabViewModel
    {
        public SystemTemperaturenViewModel Heizung { get; }
        public SystemTemperaturenViewModel Kälte { get; }

        public SystemTemperaturenOptionenEditorPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("B_Erfassen", Common.Properties.Resources.OptionenViewModel_Erfassung, Resources.OptionenViewModel_Temperaturen_Fluid, serviceRuleRepository, defaultHydraulicOptionen)
        {
            // Called first so that every read of Model below sees whatever it loads.
            this.LoadModel();

            var fluidAuswahl = new FluidAuswahlViewModel { AusgewähltesFluid = this.Model.Heizung.SelectedFluid };
            // The heating child gets false and the cooling child gets true as the first argument,
            // each with its own fluid selection.
            this.Heizung = new SystemTemperaturenViewModel(false, fluidAuswahl);
            Heizung.SetVorlaufTemperaturMischer(this.Model.Heizung.VorlaufTemperaturMischer);
            Heizung.SetVorlaufTemperaturThermischerErzeuger(this.Model.Heizung.VorlaufTemperaturThermischerErzeuger);
            Heizung.SetRücklaufTemperaturThermischerErzeuger(this.Model.Heizung.RücklaufTemperaturThermischerErzeuger);
            Heizung.SetRücklaufTemperaturMischer(this.Model.Heizung.RücklaufTemperaturMischer);

            var fluidAuswahl2 = new FluidAuswahlViewModel { AusgewähltesFluid = this.Model.Kälte.SelectedFluid };
            this.Kälte = new SystemTemperaturenViewModel(true, fluidAuswahl2);
            Kälte.SetVorlaufTemperaturMischer(this.Model.Kälte.VorlaufTemperaturMischer);
            Kälte.SetVorlaufTemperaturThermischerErzeuger(this.Model.Kälte.VorlaufTemperaturThermischerErzeuger);
            Kälte.SetRücklaufTemperaturThermischerErzeuger(this.Model.Kälte.RücklaufTemperaturThermischerErzeuger);
            Kälte.SetRücklaufTemperaturMischer(this.Model.Kälte.RücklaufTemperaturMischer);


            // Handlers are attached only after seeding, so notifications raised by the Set calls
            // above are not forwarded.
            this.Heizung.PropertyChanged += HeizungViewModel_PropertyChanged;
            this.Kälte.PropertyChanged += KälteViewModel_PropertyChanged;
        }

        /// <summary>
        /// Child values are written into Model first, because the base call at the end then works
        /// with the updated Model; the originalModel argument is only passed on.
        /// </summary>
        protected override void SaveModelBack(HeizungsSystemTemperaturOptionenViewModel originalModel)
        {
            this.Model.Heizung.VorlaufTemperaturThermischerErzeuger = this.Heizung.GetVorlaufTemperaturThermischerErzeuger();
            this.Model.Heizung.RücklaufTemperaturThermischerErzeuger = this.Heizung.GetRücklaufTemperaturThermischerErzeuger();
            this.Model.Heizung.VorlaufTemperaturMischer = this.Heizung.GetVorlaufTemperaturMischer();
            this.Model.Heizung.RücklaufTemperaturMischer = this.Heizung.GetRücklaufTemperaturMischer();
            // The fluid is taken from the child's FluidViewModel, not from the
            // FluidAuswahlViewModel instance created in the constructor.
            this.Model.Heizung.SelectedFluid = this.Heizung.FluidViewModel.AusgewähltesFluid;

            this.Model.Kälte.VorlaufTemperaturThermischerErzeuger = this.Kälte.GetVorlaufTemperaturThermischerErzeuger();
            this.Model.Kälte.RücklaufTemperaturThermischerErzeuger = this.Kälte.GetRücklaufTemperaturThermischerErzeuger();
            this.Model.Kälte.VorlaufTemperaturMischer = this.Kälte.GetVorlaufTemperaturMischer();
            this.Model.Kälte.RücklaufTemperaturMischer = this.Kälte.GetRücklaufTemperaturMischer();
            this.Model.Kälte.SelectedFluid = this.Kälte.FluidViewModel.AusgewähltesFluid;

            base.SaveModelBack(originalModel);
        }

        /// <summary>
        /// Both children must be valid; one invalid side makes the whole panel invalid.
        /// </summary>
        public override bool IsValid => this.Heizung.IsValid && Kälte.IsValid;

        private void HeizungViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof(this.IsValid) yields the plain string "IsValid", which matches the name the
            // child raises for its own IsValid property.
            if (e.PropertyName == nameof(this.IsValid))
                this.OnPropertyChanged(nameof(this.IsValid));
        }

        private void KälteViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same forwarding as for heating, so a change in either child triggers a re-evaluation
            // of the combined IsValid.
            if (e.PropertyName == nameof(this.IsValid))
                this.OnPropertyChanged(nameof(this.IsValid));
        }
    }
}
