/*
 * Collects the heating-specific callbacks that sit on top of the fluid component dependency set.
 * Six getter-only delegate properties, each tagged with TalrovelPropertyGridDependency, are set
 * once in the constructor. The other nine constructor arguments go unchanged to the base
 * constructor. Because delegates are kept rather than values, each option object or flow-path list
 * is produced only when its delegate is invoked, so a caller sees the state at that moment, not at
 * construction.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Fluid.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products;

namespace Talrovel.Core.Hydraulic.UI.Heizung.Views.PropertyGrid.Dependencies {

	public class HeizungsBauteilEigenschaftenDependencies : FluidBauteilEigenschaftenDependencies {

		/// <summary>
		/// Maps an end component to its flow paths; the sequence is whatever the supplied delegate
		/// yields on each call, so callers that enumerate it twice may trigger the work twice.
		/// </summary>
		[TalrovelPropertyGridDependency]
		protected Func<IEndbauteil, IEnumerable<IHeizungsFließweg>> GetFließwegeFunc {
			get;
		}

		[TalrovelPropertyGridDependency]
		protected Func<HeizungsSystemTemperaturOptionen> GetHeizungsSystemTemperaturOptionenFunc {
			get;
		}

		[TalrovelPropertyGridDependency]
		protected Func<HeizungsBauteileOptionenViewModel> GetHeizungsBauteileOptionenFunc {
			get;
		}

		/// <summary>
		/// Like the other option getters, this has no setter, so the delegate cannot be swapped
		/// after construction.
		/// </summary>
		[TalrovelPropertyGridDependency]
		protected Func<TrinkwasserErwärmungsOptionen> GetTrinkwasserErwärmungsOptionsFunc {
			get;
		}

		[TalrovelPropertyGridDependency]
		protected Func<HeizungsDimensionierungsOptionen> GetHeizungsDimensionierungsOptionenFunc {
			get;
		}

		[TalrovelPropertyGridDependency]
		protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc {
			get;
		}

		/// <summary>
		/// The heating delegates are interleaved with the base arguments in this parameter list. No
		/// argument is checked for null here, so each one is stored or forwarded exactly as given.
		/// </summary>
		public HeizungsBauteilEigenschaftenDependencies(
			Func<IProductData> productData, IMaterialRepository materialRepository,
			IManufacturerRepository manufacturerRepository, IReadOnlyAktiveProduktfolgenRepository aktiveProduktfolgenRepository,
			Func<IEnumerable<Teilstrecke>> getAlleTeilstreckenFunc, Func<IEndbauteil, IEnumerable<IHeizungsFließweg>> getFließwegeFunc, Action zeichnungsErfassungsAnforderung,
			Func<HeizungsSystemTemperaturOptionen> getHeizungsSystemTemperaturOptionenFunc, Func<HeizungsHydraulischerAbgleichOptionenViewModel> getHeizungsHydraulischerAbgleichOptionenFunc,
			Func<HeizungsBauteileOptionenViewModel> getHeizungsBauteileOptionenFunc, Func<TrinkwasserErwärmungsOptionen> getTrinkwasserErwärmungsOptionsFunc,
			Func<HeizungsDimensionierungsOptionen> getHeizungsDimensionierungsOptionenFunc,
			IProductInformationSourceRepository productInformationSourceRepository,
			IComponentRepository bauteilRepository,
			IRaumRepository raumRepository ) : base( productData, materialRepository,manufacturerRepository, aktiveProduktfolgenRepository, getAlleTeilstreckenFunc, zeichnungsErfassungsAnforderung, productInformationSourceRepository, bauteilRepository, raumRepository ) {
			// C# runs the base constructor before this body, so all six properties are still null
			// while the base constructor executes.
			GetFließwegeFunc = getFließwegeFunc;
			GetHeizungsSystemTemperaturOptionenFunc = getHeizungsSystemTemperaturOptionenFunc;
			GetHeizungsHydraulischerAbgleichOptionenFunc = getHeizungsHydraulischerAbgleichOptionenFunc;
			GetHeizungsBauteileOptionenFunc = getHeizungsBauteileOptionenFunc;
			GetTrinkwasserErwärmungsOptionsFunc = getTrinkwasserErwärmungsOptionsFunc;
			GetHeizungsDimensionierungsOptionenFunc = getHeizungsDimensionierungsOptionenFunc;
		}
	}
}
