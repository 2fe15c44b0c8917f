/*
 * Adapts the usage-type editor to the drinking-water options dialog by adding the panel contract
 * on top of NutzungsartenEditorViewModel, whose constructor receives every dependency unchanged.
 * The panel members are fixed: a resource-based category and name, a constant priority key, and a
 * validity that is always true. Migrate and cancel do nothing, and reset reloads through the
 * inherited LoadModel.
 */
using System;
using System.Collections.Generic;

using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.UiServices.ViewModels;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    public class NutzungsartenEditorOptionenPanelViewModel : NutzungsartenEditorViewModel, ITrinkwasserOptionenPanelViewModel
	{
        #region Construktor

        public NutzungsartenEditorOptionenPanelViewModel(
            ICollection<NutzungsartViewModel> nutzungsartenRepository,
            IDocumentDataRepository serviceRuleRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            IDialogViewer<NutzungsartNachDinEditorViewModel> nutzungsartNachDinDialogViewer,
            IDialogViewer<LineareNutzungsartEditorViewModel> lineareNutzungsartDialogViewer,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler
		) : base(
			nutzungsartenRepository,
			serviceRuleRepository,
			defaultHydraulicOptionen,
			getAlleBauteileFunc,
			nutzungsartNachDinDialogViewer,
			lineareNutzungsartDialogViewer,
			bauteilePropertyGridEditedEventHandler)
		{}

		#endregion

        #region IHydraulikOptionenEditorPanelViewModel Members

        /// <summary>
        /// Get-only and not set by this constructor, so it keeps its default value.
        /// </summary>
        public OptionsDialogPanel OptionsDialogPanel { get; }

        public string Category => CommonResources.OptionenViewModel_Erfassung;

        public string LocalizedName => CommonResources.OptionenViewModel_Nutzungsarten;

        /// <summary>
        /// Joins category and name with " - ".
        /// </summary>
        public string ContentHeader => Category + " - " + LocalizedName;

        /// <summary>
        /// Shares the capture category with the minimum pressure panel, whose key is A_Erfassen.05.
        /// </summary>
        public string Priority => "A_Erfassen.01";

        public bool IstOptionalesPanel { get; set; }

        /// <summary>
        /// The panel reports no validation errors of its own.
        /// </summary>
        public bool IsValid => true;

        /// <summary>
        /// There is nothing to migrate or cancel for this panel, so both methods are empty.
        /// </summary>
        public void MigrateModel()
        {
        }

        public void CancelModel()
        {
        }

        /// <summary>
        /// The usage types have no defaults of their own: resetting reloads them from the options.
        /// </summary>
        public void ResetModel(bool resetToCodeDefaults)
        {
            // The flag is ignored, so resetting to code defaults and resetting to the stored
            // options take the same path.
            LoadModel();
        }

        #endregion

	}
}
