/*
 * View model of the circulation profile editor dialog: it holds the circulation control's view
 * model, which edits the profile in place.
 */
using System;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Controls;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Dialogs
{
    public class ZirkulationsprofilEditorViewModel : TalrovelDialogViewModel
    {
        public ZirkulationsprofilEditorViewModel(Func<KtsDocumentStateController> ktsDocumentStateControllerFactory, ZirkulationsProfil zirkulationsProfil)
        {
            ZirkulationsControlViewModel = new ZirkulationsControlViewModel(ktsDocumentStateControllerFactory, zirkulationsProfil);
        }

        public ZirkulationsControlViewModel ZirkulationsControlViewModel { get; }
    }
}
