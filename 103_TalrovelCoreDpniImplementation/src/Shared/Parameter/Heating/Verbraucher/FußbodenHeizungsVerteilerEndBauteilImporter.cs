/*
 * Applies HeatingConsumer parameters to floor-heating distributor end components. Flow and return
 * temperature are read in degrees Celsius, content in litres and power in watts. Each value is
 * paired with an IstExternerWert flag that is written on every call.
 */
using Talrovel.Api.ComponentParameter.Heating;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter.Heating.Verbraucher
{
	/// <summary>
	/// Parameter-Importer eines Verteiler Endbauteils im HeizungsModell
	/// </summary>
	internal class FußbodenHeizungsVerteilerEndBauteilImporter : ComponentParameterImporterBase<HeatingConsumer, FußbodenHeizungsVerteilerEndBauteil>
	{
		protected override void ImportData(HeatingConsumer parameter, FußbodenHeizungsVerteilerEndBauteil component)
		{
			var merkmale = component.Merkmale;
			// The value is only overwritten when the parameter carries one. The flag below still
			// becomes false for null, which marks any older value as not external.
			if (parameter.FixFlowTemperature != null)
			{
				merkmale.FestgelegteVorlaufTemperatur = Temperatur.FromGradC(parameter.FixFlowTemperature.Value);
			}
			merkmale.VorlaufTemperaturIstExternerWert = parameter.FixFlowTemperature != null;
			if (parameter.FixReturnTemperature != null)
			{
				merkmale.FestgelegteRücklaufTemperatur = Temperatur.FromGradC(parameter.FixReturnTemperature.Value);
			}
			merkmale.RücklaufTemperaturIstExternerWert = parameter.FixReturnTemperature != null;
			if (parameter.Volume != null)
			{ 
				merkmale.FestgelegterInhalt = Volumen.FromLtr(parameter.Volume.Value);
			}
			merkmale.InhaltIstExternerWert = parameter.Volume != null;
			// For example, a Power of 1500 becomes 1500 W in Leistung, and LeistungIstExternerWert
			// becomes true.
			if (parameter.Power != null)
			{
				merkmale.Leistung = Talrovel.Common.Domaintypes.Leistung.FromWatt(parameter.Power.Value);
			}
			merkmale.LeistungIstExternerWert = parameter.Power != null;
		}
	}
}
