/*
 * Decides which network components the wastewater trade completes in the parts list: consumers,
 * except termination components. Construction passes the product data, material repository,
 * component factory and dependency factory to the base service, with null as the last base
 * argument.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Products.Extensions;

namespace Talrovel.Core.Partslist.Generator.Abwasser
{
	public class AbwasserGewerkStücklistenCompletionService : GewerkStücklistenCompletionService
	{

		public AbwasserGewerkStücklistenCompletionService(IUnfilteredProductData productData, IMaterialRepository materialRepository, IBauteilFactory bauteilFactory, Func<PartslistCompletionDependencies> partslistCompletionDependenciesFunc)
			: base(productData, materialRepository, bauteilFactory, partslistCompletionDependenciesFunc, null)
		{
		}

		/// <summary>
		/// The reported completion trade id is the id of TrinkwasserGewerk.Gewerk.
		/// </summary>
		public override string CompletionTradeId => TrinkwasserGewerk.Gewerk.Id;

		protected override bool IsBauteilToComplete(IRohrnetzBauteil bauteil)
		{
			// Both tests must hold, so a consumer that is also a TerminierungsBauteil is skipped,
			// as is any non-consumer.
			return bauteil is IVerbraucher && !(bauteil is TerminierungsBauteil);
		}
	}
}
