/*
 * Chooses the characteristic curve view model for a wastewater component. A roof drain product
 * whose main component is a roof drainage object gets a roof drain curve, with an operating point
 * when a backwater height exists. A pressure drainage section uses the fluid base factory with l/s
 * and hPa axis labels, and anything else yields null. A curve built for a section whose installed
 * part does not represent its main component is replaced by a "not available" view model.
 * TryGetFluidTeilstreckenErgebnis makes the base factory read actual data from pressure drainage
 * results.
 */
using System;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien
{
	public class AbwasserKennlinienViewModelFactory(AbwasserKennlinienDependencies deps)
		: FluidKennlinienViewModelFactory(deps.MaterialRepository, null)
	{
		public override KennlinienViewModel? CreateKennlinienViewmodel(
			IProdukt produkt,
			Einbauteil einbauteil,
			IFließweg fließweg,
			Teilstrecke teilstrecke,
			BetriebsFall betriebsFall,
			Func<Volumenstrom, double> volumenstromFunc,
			UngünstigsterFließwegGetter ungünstigsterFließwegGetter,
			PwcStrömungsteilerAnalyseResultGetter pwcStrömungsteilerAnalyseResultGetter,
			bool showDashboardButton)
		{
			KennlinienViewModel? viewModel;
			if (produkt is IDachablauf dachablauf
				&& einbauteil?.HauptBauteil is DachEntwässerungsObjekt dachEntwässerungsObjekt)
			{
				WertePaar? stauhöheUndRegenabfluss = null;
				// The operating point pairs backwater height in mm with actual rainwater discharge
				// in l/s. The ! assumes a discharge exists whenever a height does; otherwise Value
				// throws.
				if (dachEntwässerungsObjekt.TryGetStauhöhe() is { } stauhöhe)
				{
					stauhöheUndRegenabfluss = new WertePaar(stauhöhe.GetGlobalValueInMm(),
						dachEntwässerungsObjekt.RegenwasserIstAbfluss!.Value.GetGlobalValueInLs());
				}

				viewModel = new DachablaufKennlinienViewModel(dachablauf,
					MaterialRepository,
					stauhöheUndRegenabfluss);
			}
			else if (teilstrecke is DruckentwässerungsTeilstrecke)
			{
				var betriebsFallDaten = teilstrecke.AuslegungsFall;
				var damsTeilstreckenDaten = betriebsFallDaten.GetDruckentwässerungsSollDaten();

				// The base overload takes no flow path, so fließweg is not passed on; data is read
				// through TryGetFluidTeilstreckenErgebnis below.
				viewModel = base.CreateKennlinienViewmodel(
					produkt,
					einbauteil,
					teilstrecke,
					betriebsFall,
					volumenstromFunc,
					Resources.Kennlinie_Volumenstrom_in_l_pro_s,
					Resources.Kennlinie_Druckverlust_in_hPa);
			}
			else
			{
				viewModel = null;
			}

			// Only a built curve with a known section is swapped. A roof drain curve with a null
			// teilstrecke is kept, and a null viewModel passes through as null.
			if (viewModel is not null
				&& teilstrecke is not null
				&& !einbauteil.IstRepräsentantVonHauptBauteil())
			{
				return new KennlinieNichtVerfügbarViewModel(MaterialRepository, KennlinieNichtVerfügbarViewModel.NichtVerfügbarWeilNichtRepräsentant);
			}

			return viewModel;
		}

		/// <summary>
		/// Pressure drainage sections take their actual operating data from the pressure drainage
		/// results; all other sections use the base lookup.
		/// </summary>
		protected override FluidTeilstreckenErgebnis? TryGetFluidTeilstreckenErgebnis(ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten)
		{
			if (betriebsFallDaten.Teilstrecke is DruckentwässerungsTeilstrecke)
			{
				return betriebsFallDaten.GetDruckentwässerungsIstDaten();
			}

			return base.TryGetFluidTeilstreckenErgebnis(betriebsFallDaten);
		}
	}
}
