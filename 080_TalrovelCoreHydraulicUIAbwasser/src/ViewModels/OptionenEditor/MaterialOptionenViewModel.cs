/*
 * Options panel for material settings, built on the shared hydraulic options panel base with its
 * own key, title and group. Its only setting is one flag for quantity take-off, which reads from
 * and writes to the base's Model directly.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    using Talrovel.Common.Services.Contracts.Persistence;
    using Talrovel.Core.Hydraulic.UI.Common;
    using Talrovel.Core.Hydraulic.UI.Common.Properties;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

    public class MaterialOptionenViewModel : HydraulikOptionenEditorPanelViewModel<Talrovel.Core.Hydraulic.UI.Abwasser.MaterialOptionenViewModel>, IAbwasserOptionenPanelViewModel
    {
        public MaterialOptionenViewModel(
            IDocumentDataRepository serviceRuleRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base(
                "E_Material.10",
                Resources.OptionenViewModel_Material,
                Resources.OptionenViewModel_Allgemein,
                serviceRuleRepository,
                defaultHydraulicOptionen) { }

        /// <summary>
        /// Raises no PropertyChanged, so a change made to Model elsewhere is not pushed to the view
        /// through this property.
        /// </summary>
        public bool MassenermittlungVorwandelementeUndArmaturen
        {
            get { return Model.MassenermittlungVorwandelementeUndArmaturen; }
            set { Model.MassenermittlungVorwandelementeUndArmaturen = value; }
        }
    }
}
