/*
 * Dialog that edits a circulation profile: name, circulation flow, spread and description.
 */
using System;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.KTS.UI.ViewModels.Dialogs;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.KTS.UI.Views.Dialogs
{
    public partial class ZirkulationsprofilEditorDialog : TalrovelDialog
    {
        public ZirkulationsprofilEditorDialog(Func<KtsDocumentStateController> ktsDocumentStateControllerFactory, ZirkulationsProfil zirkulationsProfil)
        {
            InitializeComponent();
            // The factory and the profile are handed on to the view model; the factory is not
            // called here.
            DataContext = new ZirkulationsprofilEditorViewModel(ktsDocumentStateControllerFactory, zirkulationsProfil);
        }

        /// <summary>
        /// Replaces the profile view model inside the circulation control with one built on the
        /// given profile. This lets a dialog instance edit a profile other than the one passed to
        /// the constructor. Returns ShowDialog's result.
        /// </summary>
        public bool? Edit(ZirkulationsProfil zirkulationsProfil)
        {
            ((ZirkulationsprofilEditorViewModel)DataContext).ZirkulationsControlViewModel.ZirkulationsProfilViewModel =
                new ZirkulationsProfilViewModel(zirkulationsProfil);
            return ShowDialog();
        }
    }
}
