/*
 * Options editor for validation rules: it hands the validation panels, the change handler and the
 * status provider factory to the base editor, together with its title and a 48-pixel icon loaded
 * from an embedded resource of this assembly.
 */
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Ui.Wpf.Graphics;
using System;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    public class ValidierungsOptionenEditorViewModel : HydraulikOptionenEditorViewModel
    {
        public ValidierungsOptionenEditorViewModel(
            IValidierungsOptionenPanelViewModel[] panelViewModels, IOptionsChangedHandler optionsChangedHandler, Func<IOptionenStatusProvider> optionenStatusProviderFactory)
            : base(optionsChangedHandler, panelViewModels, optionenStatusProviderFactory, "Prüfregel Optionen",
                ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(),
                    "Images/ValidierungsOptionenEditor_48.png"))
        {
        }
    }
}
