/*
 * Adds one heating-specific factory to the fluid pipe-section dependency set. The constructor
 * forwards five arguments unchanged to the base constructor and keeps a HeizungsRohrfolgeProvider
 * factory in a getter-only property tagged TalrovelPropertyGridDependency.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Rohrfolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.PropertyGrid.Dependencies {

	public class HeizungsTeilstreckenEigenschaftenDependencies : FluidTeilstreckenEigenschaftenDependencies {

		/// <summary>
		/// Public, unlike the protected delegates of the component dependency class; whether each
		/// call yields a new provider or a shared one depends entirely on the supplied delegate.
		/// </summary>
		[TalrovelPropertyGridDependency]
		public Func<HeizungsRohrfolgeProvider> RohrfolgeProviderFactory {
			get;
		}

		public HeizungsTeilstreckenEigenschaftenDependencies (
			IProductData productData, IManufacturerRepository manufacturerRepository,
			Func<TeilstreckenTyp, Medium, TeilstreckenTypSpezifischeOption> getTeilstreckenTypSpezifischeOption,
			Func<IEnumerable<Teilstrecke>> alleTeilstreckenFactory,
			Func<HeizungsRohrfolgeProvider> rohrfolgeProviderFactory,
			Action zeichnungsErfassungsAnforderung ) : base( productData, manufacturerRepository,getTeilstreckenTypSpezifischeOption, alleTeilstreckenFactory, zeichnungsErfassungsAnforderung ) {
			// Runs after the base constructor, so the factory is still null during base
			// construction; a null argument is stored as given.
			RohrfolgeProviderFactory = rohrfolgeProviderFactory;
		}
	}
}
