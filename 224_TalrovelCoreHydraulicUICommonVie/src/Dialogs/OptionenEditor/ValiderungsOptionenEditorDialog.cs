/*
 * Options editor dialog that passes its view model factory and the Validierung panel to the
 * OptionenEditorDialog base constructor.
 */
using System;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    public class ValiderungsOptionenEditorDialog : OptionenEditorDialog
    {
        public ValiderungsOptionenEditorDialog(Func<ValidierungsOptionenEditorViewModel> viewModelFactory)
            :base(viewModelFactory,OptionsDialogPanel.Validierung)
        {

        }
    }
}
