/*
 * Adapts the shared pipe-series editor to wastewater: the special columns and the two heat-related
 * columns are hidden, the bent-pipe column is shown, and the mapper configuration is extended.
 * Implementing IAbwasserOptionenPanelViewModel lets the panel be passed among the wastewater
 * panels of AbwasserOptionenEditorViewModel.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
	using AutoMapper;
	using Talrovel.Core.Hydraulic.Contracts;
	using Talrovel.Core.Hydraulic.Services.RohrFolgen;
	using Talrovel.Core.Hydraulic.UI.Common;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
	using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.Rohrreihen;
	using Talrovel.Core.Material.Contracts;
	using Talrovel.Core.Products;
	using System;

	using IDocumentDataRepository = Talrovel.Common.Services.Contracts.Persistence.IDocumentDataRepository;

	public class AbwasserRohrreihenEditorViewModel : RohrreihenEditorViewModel, IAbwasserOptionenPanelViewModel
	{
		public override bool SindSpezielleSpaltenVisible => false;

		public override bool IsColumnGebogenVisible => true;
		public override bool IsColumnMittlereWärmeleitfähigkeitVisible => false;
		public override bool IsColumnSpezifischerWärmeverlustVisible => false;

		/// <summary>
		/// Keeps the base mappings and adds same-type maps for AusgeblendetesRohrViewModel and
		/// VerlegeArtViewModel, so AutoMapper can map instances of these types onto their own type.
		/// </summary>
		protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
		{
			base.CreateMapperConfiguration(cfg);
			cfg.CreateMap<AusgeblendetesRohrViewModel, AusgeblendetesRohrViewModel>();
			cfg.CreateMap<VerlegeArtViewModel, VerlegeArtViewModel>();
		}

		public AbwasserRohrreihenEditorViewModel(
			IDocumentDataRepository serviceRuleRepository,
			OptionenViewModel optionen,
			IProductData productData,
			Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
			DefaultHydraulicOptionen defaultHydraulicOptionen,
			IMaterialRepository materialRepository)
			: base(serviceRuleRepository, optionen, productData, rohrfolgeProviderFactory, defaultHydraulicOptionen, materialRepository)
		{
		}
	}
}
