// Written from its callers (104's PotableWaterOptionsWizardDialog, 170's TrinkwasserOptionsWizardDialog and
// TrinkwasserOptionsWizard): the first page of the drinking-water options wizard.
using System;
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Wizards;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Graphics;
using CommonResources = Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;
using NutzungsartOptionViewModel = Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.NutzungsartViewModel;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.Wizards.Options
{
    /// <summary>
    /// First page of the drinking-water options wizard: the usage types and the default one, on the
    /// usage-type editor of the options dialog. Its sub-pages are the minimum supply pressure, the
    /// calculation flows, the pipe definitions and the ambient temperatures; the last two share the
    /// section options editor. Edits reach the options only when the wizard is finished.
    /// </summary>
    public class NutzungsartViewModel : FirstWizardPageViewModel
    {
        private readonly MindestversorgungsdruckViewModel _mindestversorgungsdruckViewModel;
        private readonly BerechnungsDurchflussViewModel _berechnungsDurchflussViewModel;
        private readonly RohrdefinitionenKompaktViewModel _rohrdefinitionenKompaktViewModel;
        private readonly UmgebungstemperaturenKompaktViewModel _umgebungstemperaturenKompaktViewModel;
        private readonly TeilstreckenOptionenEditorViewModel _teilstreckenOptionenEditorViewModel;

        public NutzungsartViewModel(
            MindestversorgungsdruckViewModel mindestversorgungsdruckViewModel,
            BerechnungsDurchflussViewModel berechnungsDurchflussViewModel,
            RohrdefinitionenKompaktViewModel rohrdefinitionenKompaktViewModel,
            UmgebungstemperaturenKompaktViewModel umgebungstemperaturenKompaktViewModel,
            ICollection<NutzungsartOptionViewModel> nutzungsarten,
            IDocumentDataRepository optionen,
            DefaultHydraulicOptionen defaultOptionen,
            IDialogViewer<NutzungsartNachDinEditorViewModel> nutzungsartNachDinDialogViewer,
            IDialogViewer<LineareNutzungsartEditorViewModel> lineareNutzungsartDialogViewer,
            TeilstreckenOptionenEditorViewModel teilstreckenOptionenEditorViewModel,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
            : base(CommonResources.OptionenViewModel_Nutzungsarten)
        {
            _mindestversorgungsdruckViewModel = mindestversorgungsdruckViewModel;
            _berechnungsDurchflussViewModel = berechnungsDurchflussViewModel;
            _rohrdefinitionenKompaktViewModel = rohrdefinitionenKompaktViewModel;
            _umgebungstemperaturenKompaktViewModel = umgebungstemperaturenKompaktViewModel;
            _teilstreckenOptionenEditorViewModel = teilstreckenOptionenEditorViewModel;
            _rohrdefinitionenKompaktViewModel.TeilstreckenOptionenEditorViewModel = teilstreckenOptionenEditorViewModel;
            _umgebungstemperaturenKompaktViewModel.TeilstreckenOptionenEditorViewModel = teilstreckenOptionenEditorViewModel;
            Image = ImageHelper.CreateBitmapImageFromResource(this, "Images/water_tap_128.png");
            NutzungsartenEditorViewModel = NutzungsartenEditorViewModel.Create(nutzungsarten, getAlleBauteileFunc, optionen, defaultOptionen,
                nutzungsartNachDinDialogViewer, lineareNutzungsartDialogViewer, bauteilePropertyGridEditedEventHandler);
        }

        public NutzungsartenEditorViewModel NutzungsartenEditorViewModel { get; }

        /// <summary>
        /// Loads the usage types and the section options (the pipe-definition page reads its rows
        /// before the ambient-temperature page reloads them) and adds the sub-pages.
        /// </summary>
        public override void LoadModel()
        {
            NutzungsartenEditorViewModel.LoadModel();
            _teilstreckenOptionenEditorViewModel.LoadModel();
            SubPages.Add(_mindestversorgungsdruckViewModel);
            SubPages.Add(_berechnungsDurchflussViewModel);
            SubPages.Add(_rohrdefinitionenKompaktViewModel);
            SubPages.Add(_umgebungstemperaturenKompaktViewModel);
        }

        protected override string GetSummaryText()
        {
            return string.Format(Resources.NutzungsartenEditorVM_Nutzungsart_0, NutzungsartenEditorViewModel.DefaultNutzungsartViewModel?.Name)
                   + " (" + Resources.NutzungsartAuswahlItem_Standard + ")\u2028";
        }

        /// <summary>
        /// A default usage type is needed: components without their own usage type take it.
        /// </summary>
        protected override bool IsPageValid()
        {
            return NutzungsartenEditorViewModel.DefaultNutzungsartViewModel != null;
        }

        public override bool CanActivateNextPage()
        {
            return IsPageValid() && base.CanActivateNextPage();
        }

        protected override void OnWizardCompleted()
        {
            base.OnWizardCompleted();
            NutzungsartenEditorViewModel.SaveModel();
        }
    }
}
