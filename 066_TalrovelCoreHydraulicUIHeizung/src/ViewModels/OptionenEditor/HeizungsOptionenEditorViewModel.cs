/*
 * Builds the heating options editor by joining the trade-neutral panels with the heating-specific
 * ones, neutral panels first. It passes them to the base editor together with the design-options
 * title and a calculator image loaded from this assembly's resources. It adds no behaviour beyond
 * that.
 */
using System;
using System.Linq;
using System.Reflection;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
  public class HeizungsOptionenEditorViewModel : HydraulikOptionenEditorViewModel
  {
    public HeizungsOptionenEditorViewModel(
      IHydraulikOptionenEditorPanelViewModel[] neutralePanels, 
      IHeizungsOptionenPanelViewModel[] heizungsPanels, 
      IOptionsChangedHandler optionsChangedHandler,
      Func<IOptionenStatusProvider> optionenStatusProviderFactory)
      : base(optionsChangedHandler,
        neutralePanels.Concat(heizungsPanels), 
        optionenStatusProviderFactory,
        Resources.OptionenViewModel_Auslegungsoptionen, 
        ImageHelper.CreateBitmapImageFromResource(Assembly.GetExecutingAssembly(),
          @"Images/calculator_48.png"))
    {
    }
  }
}
