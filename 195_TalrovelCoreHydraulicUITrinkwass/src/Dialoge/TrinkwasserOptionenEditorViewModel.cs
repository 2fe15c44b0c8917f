/*
 * Builds the drinking-water options editor. It joins the neutral hydraulic panels and the
 * drinking-water panels into one sequence and hands that to the base editor, together with the
 * options-changed handler, the status provider factory, the design-options title resource and a
 * calculator icon loaded from the executing assembly.
 */
using System.Linq;
using System;
using System.Reflection;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge
{
    public class TrinkwasserOptionenEditorViewModel : HydraulikOptionenEditorViewModel
    {
        public TrinkwasserOptionenEditorViewModel(
            IHydraulikOptionenEditorPanelViewModel[] neutralePanels,
            ITrinkwasserOptionenPanelViewModel[] trinkwasserPanels,
            IOptionsChangedHandler optionsChangedHandler, Func<Services.IOptionenStatusProvider> optionenStatusProviderFactory)
            : base(optionsChangedHandler, neutralePanels.Concat(trinkwasserPanels), optionenStatusProviderFactory, Resources.OptionenViewModel_Auslegungsoptionen,
                ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(), "Images/calculator_48.png"))
        {
        }
    }
}
