/*
 * Serves as the first page of the dimensioning-options wizard and handles system temperatures for
 * the heating and cooling networks. It wraps an options editor panel, and its Heizung and Kälte
 * view models come from that panel. LoadModel fills the panel and attaches the
 * material-configuration and calculation-defaults pages as sub-pages. Wizard completion saves the
 * panel. The page is valid only when both networks are valid, and it re-raises IsValid whenever
 * either network reports a change to its own IsValid. The summary text lists generator and mixer
 * temperatures and the chosen fluid for each network.
 */
using System.Text;
using System.ComponentModel;
using Talrovel.Ui.Wpf.ViewModels;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.Dialoge.Wizards.DimensionierungsOptionen
{
    public class SystemTemperaturenWizardPageViewModel : FirstWizardPageViewModel, ISystemTemperaturenTabViewModel
    {
        private readonly MaterialkonfigurationWizardPageViewModel _materialkonfigurationWizardPageViewModel;
        private readonly BerechnungsVorgabenWizardPageViewModel _berechnungsVorgabenWizardPageViewModel;

        public SystemTemperaturenOptionenEditorPanelViewModel TemperaturenOptionenEditorPanelViewModel { get; }

        /// <summary>
        /// Reads through to the panel on every access instead of caching the object.
        /// </summary>
        public SystemTemperaturenViewModel Heizung => TemperaturenOptionenEditorPanelViewModel.Heizung;

        public SystemTemperaturenViewModel Kälte => TemperaturenOptionenEditorPanelViewModel.Kälte;


        /// <summary>
        /// The base receives the page title. The event handlers attach to the Heizung and Kälte
        /// objects the panel holds at this moment, so a later replacement of those objects in the
        /// panel would not be observed.
        /// </summary>
        public SystemTemperaturenWizardPageViewModel(
                       SystemTemperaturenOptionenEditorPanelViewModel systemTemperaturenOptionenEditorPanelViewModel,
                       MaterialkonfigurationWizardPageViewModel materialkonfigurationWizardPageViewModel,
                       BerechnungsVorgabenWizardPageViewModel berechnungsVorgabenWizardPageViewModel)
                       : base(Properties.Resources.SystemTemperaturenWizardPageVM_FestlegungSystemtemperaturenFluid)
        {
            TemperaturenOptionenEditorPanelViewModel = systemTemperaturenOptionenEditorPanelViewModel;
            _materialkonfigurationWizardPageViewModel = materialkonfigurationWizardPageViewModel;
            _berechnungsVorgabenWizardPageViewModel = berechnungsVorgabenWizardPageViewModel;
            Image = Ui.Wpf.Graphics.ImageHelper.CreateBitmapImageFromResource(this, "Images/thermometer_128.png");

            Heizung.PropertyChanged += HeizungViewModel_PropertyChanged;
            Kälte.PropertyChanged += KälteViewModel_PropertyChanged;
        }

        /// <summary>
        /// Lines are separated with U+2028, the Unicode line separator, rather than newline
        /// characters. The heating section comes first, followed by the cooling section. Each
        /// section shows the generator's supply and return temperatures, the mixer's supply and
        /// return temperatures, and the selected fluid's display name.
        /// </summary>
        protected override string GetSummaryText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_SystemtemperaturenFestgelegt + "\u2028");
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_Heizung + "\u2028");
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_Wärmerzeuger + "\u2028");
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Vorlauf, Heizung.GetVorlaufTemperaturThermischerErzeuger());
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Rücklauflauf, Heizung.GetRücklaufTemperaturThermischerErzeuger());
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_Mischer);
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Vorlauf, Heizung.GetVorlaufTemperaturMischer());
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Rücklauflauf, Heizung.GetRücklaufTemperaturMischer());
            sb.AppendFormat("\u2028");
            // The resource text acts as the format string, and the fluid's display name fills its
            // first placeholder.
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_FluidEingestellt, Heizung.FluidViewModel.AusgewähltesFluid.DisplayName);
            sb.AppendFormat("\u2028");
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_Kältenetz + "\u2028");
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_Kältezeuger);
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Vorlauf, Kälte.GetVorlaufTemperaturThermischerErzeuger());
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Rücklauflauf, Kälte.GetRücklaufTemperaturThermischerErzeuger());
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_Mischer + "\u2028");
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Vorlauf, Kälte.GetVorlaufTemperaturMischer());
            sb.AppendFormat("{0}: {1}\u2028", Properties.Resources.SystemTemperaturenWizardPageVM_Rücklauflauf, Kälte.GetRücklaufTemperaturMischer());
            sb.AppendFormat("\u2028");
            sb.AppendFormat(Properties.Resources.SystemTemperaturenWizardPageVM_FluidEingestellt, Kälte.FluidViewModel.AusgewähltesFluid.DisplayName);
            sb.AppendFormat("\u2028");
            return sb.ToString();
        }

        /// <summary>
        /// The base completion logic runs first, and then the panel persists the values edited on
        /// this page.
        /// </summary>
        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            TemperaturenOptionenEditorPanelViewModel.SaveModel();
        }

        /// <summary>
        /// The panel is loaded before the sub-pages are appended. Each call appends both pages to
        /// SubPages again.
        /// </summary>
        public override void LoadModel()
        {
            TemperaturenOptionenEditorPanelViewModel.LoadModel();
            SubPages.Add(_materialkonfigurationWizardPageViewModel);
            SubPages.Add(_berechnungsVorgabenWizardPageViewModel);
        }

        /// <summary>
        /// Heating and cooling must both be valid. A single invalid network makes the whole page
        /// invalid.
        /// </summary>
        protected override bool IsPageValid()
        {
            return Heizung.IsValid && Kälte.IsValid;
        }

        /// <summary>
        /// An invalid page blocks moving forward whatever the base class would allow. The base
        /// check is consulted only once the page is valid.
        /// </summary>
        public override bool CanActivateNextPage()
        {
            if (!IsPageValid())
            {
                return false;
            }
            return base.CanActivateNextPage();
        }

        /// <summary>
        /// Only changes to IsValid on the heating model are forwarded, as a change of this page's
        /// IsValid, so that bindings on the page re-query it. All other property changes are
        /// ignored.
        /// </summary>
        private void HeizungViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Heizung.IsValid))
            {
                OnPropertyChanged(nameof(IsValid));
            }
        }

        /// <summary>
        /// Mirrors the heating handler for the cooling model. Either network turning invalid is
        /// enough to refresh the page's validity.
        /// </summary>
        private void KälteViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Kälte.IsValid))
            {
                OnPropertyChanged(nameof(IsValid));
            }
        }
    }
}
