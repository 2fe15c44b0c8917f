/*
 * Builds the design-options editor for wastewater from the trade-neutral panels followed by the
 * wastewater panels, keeping their order, and gives it the localized Auslegungsoptionen title and
 * a calculator icon loaded from this assembly's resources.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	using System;
	using System.Linq;
	using Talrovel.Core.Hydraulic.Services;
	using Talrovel.Core.Hydraulic.UI.Common;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
	using Talrovel.Ui.Wpf.Graphics;

	public class AbwasserOptionenEditorViewModel : HydraulikOptionenEditorViewModel
	{
		public AbwasserOptionenEditorViewModel(IHydraulikOptionenEditorPanelViewModel[] neutralePanels, IAbwasserOptionenPanelViewModel[] abwasserPanels, IOptionsChangedHandler optionsChangedHandler, Func<IOptionenStatusProvider> optionenStatusProviderFactory)
			: base(optionsChangedHandler, neutralePanels.Concat(abwasserPanels), optionenStatusProviderFactory, Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.OptionenViewModel_Auslegungsoptionen, ImageHelper.CreateBitmapImageFromResource(System.Reflection.Assembly.GetExecutingAssembly(), "Images/calculator_48.png"))
		{
		}
	}
}
