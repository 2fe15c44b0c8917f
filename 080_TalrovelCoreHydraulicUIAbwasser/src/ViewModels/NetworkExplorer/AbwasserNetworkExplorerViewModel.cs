/*
 * Fixes the network explorer to the wastewater section model and the wastewater design result,
 * passing both unchanged to the base view model.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.NetworkExplorer
{
	public class AbwasserNetworkExplorerViewModel : NetworkExplorerViewModel
	{
		public AbwasserNetworkExplorerViewModel(AbwasserTeilstreckenModell teilstreckenModell,
			IAbwasserAuslegungsErgebnis auslegungsErgebnis)
			: base(teilstreckenModell, auslegungsErgebnis) {}
	}
}
