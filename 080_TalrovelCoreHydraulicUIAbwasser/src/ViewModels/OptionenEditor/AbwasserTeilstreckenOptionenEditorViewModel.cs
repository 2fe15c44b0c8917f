/*
 * Uses the shared pipe-section options editor for wastewater, passing every dependency unchanged
 * to the base, and hides the insulation thickness percentage and thermal conductivity columns. The
 * IAbwasserOptionenPanelViewModel interface lets it take part in the wastewater panel array of
 * AbwasserOptionenEditorViewModel.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	using Talrovel.Core.Hydraulic.Contracts;
	using Talrovel.Core.Hydraulic.Services;
	using Talrovel.Core.Hydraulic.Services.GewerkModel;
	using Talrovel.Core.Hydraulic.Services.RohrFolgen;
	using Talrovel.Core.Hydraulic.UI.Common;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
	using Talrovel.Core.Products;
	using System;

	using IDocumentDataRepository = Talrovel.Common.Services.Contracts.Persistence.IDocumentDataRepository;

	public class AbwasserTeilstreckenOptionenEditorViewModel : TeilstreckenOptionenEditorViewModel, IAbwasserOptionenPanelViewModel
	{
		public AbwasserTeilstreckenOptionenEditorViewModel(
			IDocumentDataRepository objectRepository,
			DefaultHydraulicOptionen defaultHydraulicOptionen,
			Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
			IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
			IProductData productData,
			ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
			IGewerk optionenGewerk,
			Func<IGewerkspezifischerTeilstreckenOptionenEinstellungsDialog> einstellungsDialogFactory)
			: base(objectRepository, defaultHydraulicOptionen, rohrfolgeProviderFactory, aktiveRohrfolgenRepository, productData, teilstreckenTypToBauteilIdMapper, optionenGewerk, einstellungsDialogFactory)
		{
		}

		/// <summary>
		/// Both column flags are fixed to false, so these columns stay hidden for every instance of
		/// this editor.
		/// </summary>
		public override bool IsColumnDämmschichtDickeInProzentVisible => false;

		public override bool IsColumnWärmeleitfähigkeitVisible => false;
	}
}
