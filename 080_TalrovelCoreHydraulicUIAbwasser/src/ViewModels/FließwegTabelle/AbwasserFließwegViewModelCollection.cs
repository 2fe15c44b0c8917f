/*
 * Holds a sequence of flow path view models as given, so wastewater results can be handed around
 * as an IFließwegViewModelCollection.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.FließwegTabelle
{
	public class AbwasserFließwegViewModelCollection
		: IFließwegViewModelCollection
	{
		public IEnumerable<TeilstreckenFolgeViewModel> FließwegViewModels { get; }

		public AbwasserFließwegViewModelCollection(IEnumerable<TeilstreckenFolgeViewModel> viewModels)
		{
			FließwegViewModels = viewModels;
		}
	}
}
