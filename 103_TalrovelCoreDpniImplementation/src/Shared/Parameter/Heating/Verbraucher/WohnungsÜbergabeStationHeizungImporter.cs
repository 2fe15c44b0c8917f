/*
 * Imports the flow temperature in degrees Celsius and the content in litres from a
 * Wohnungsübergabestation parameter onto the heating transfer station's Merkmale.
 */
using Talrovel.Api.ComponentParameter.Heating;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter.Heating.Verbraucher
{
	/// <summary>
	/// Parameter-Importer einer WohnungsübergabestationHeizung im HeizungsModell
	/// </summary>
	internal class WohnungsÜbergabeStationHeizungImporter : ComponentParameterImporterBase<Wohnungsübergabestation, WohnungsÜbergabeStationHeizung>
	{
		protected override void ImportData(Wohnungsübergabestation parameter, WohnungsÜbergabeStationHeizung component)
		{
			var merkmale = component.Merkmale;
			// Only flow temperature and content are transferred here. Return temperature and power
			// on this component are not touched.
			if (parameter.FixFlowTemperature != null)
			{
				merkmale.FestgelegteVorlaufTemperatur = Temperatur.FromGradC(parameter.FixFlowTemperature.Value);
			}
			merkmale.VorlaufTemperaturIstExternerWert = parameter.FixFlowTemperature != null;
			// A Volume of 3 becomes 3 l with InhaltIstExternerWert set to true. A null Volume
			// leaves the stored content unchanged and sets the flag to false.
			if (parameter.Volume != null)
			{ 
				merkmale.FestgelegterInhalt = Volumen.FromLtr(parameter.Volume.Value);
			}
			merkmale.InhaltIstExternerWert = parameter.Volume != null;
		}
	}
}
