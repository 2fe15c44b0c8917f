/*
 * Builds characteristic curve parameters for wastewater products. A lifting station product
 * becomes pump parameters. When the installed part is a lifting station pump, these carry flow
 * velocity markers and a minimum required pressure taken from the pump's main lifting system.
 * Every other product goes to the base factory unchanged.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien
{
	public class AbwasserKennlinienParameterFactory(AbwasserKennlinienDependencies deps)
		: KennlinienParameterFactory(deps.MaterialRepository, deps.ManufacturerRepository)
	{
		public override KennlinienParameter? TryCreateParameter(
			IProdukt produkt,
			Einbauteil einbauteil,
			IFließweg fließweg,
			Teilstrecke teilstrecke,
			BetriebsFall betriebsFall,
			bool forReport,
			IKennlinienDependencies dependencies)
		{
			if (produkt is ILiftingStation liftingStation)
			{ // Hebeanlagenpumpe
				var strömungsGeschwindigkeitMarkers = new List<StrömungsGeschwindigkeitMarker>();
				Druck? minRequiredDruck = null;
				// For any other installed part the markers stay empty and minRequiredDruck stays
				// null, so the pump curve is built without them.
				if (einbauteil is AbwasserHebeAnlagenPumpe hebeAnlage)
				{
					// A null HauptBauteil gives null and both markers are skipped; a non-null main
					// component of another type makes this cast throw.
					var hebeAnlagenSystem = (AbwasserHebeAnlageBase?)hebeAnlage.HauptBauteil;

					// Each marker pairs the fixed pressure pipe velocity limit with the system's
					// flow rate and is added only when that flow rate has a value, so zero, one or
					// two markers result.
					if (hebeAnlagenSystem?.MinimalerFörderVolumenstrom is { } minimalerFörderVolumenstrom)
					{
						strömungsGeschwindigkeitMarkers.Add(
							new StrömungsGeschwindigkeitMarker(AbwasserHebeAnlageBase.MinimaleStrömungsGeschwindigkeitDruckrohr, minimalerFörderVolumenstrom));
					}

					if (hebeAnlagenSystem?.MaximalerFörderVolumenstrom is { } maximalerFörderVolumenstrom)
					{
						strömungsGeschwindigkeitMarkers.Add(
							new StrömungsGeschwindigkeitMarker(AbwasserHebeAnlageBase.MaximaleStrömungsGeschwindigkeitDruckrohr, maximalerFörderVolumenstrom));
					}

					// The minimum required pressure equals the geodetic pressure loss. It is zero
					// when the system or its loss is missing.
					minRequiredDruck = Druck.Zero + (hebeAnlagenSystem?.GeodätischerDruckVerlust ?? DruckVerlust.Zero);
				}

				return TryCreatePumpParameter(produkt,
					einbauteil,
					teilstrecke,
					liftingStation,
					strömungsGeschwindigkeitMarkers,
					minRequiredDruck);
			}

			return base.TryCreateParameter(produkt, einbauteil, fließweg, teilstrecke, betriebsFall, forReport, dependencies);
		}
	}
}
