/*
 * Transfers optional heat-generator settings onto ThermischerErzeuger Merkmale: flow and return
 * temperature in degrees Celsius, content in litres and power in watts. Every value has an
 * IstExternerWert flag, and that flag is set on every call, so it reflects the current parameter
 * object even when the value is null.
 */
using Talrovel.Api.ComponentParameter.Heating;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter.Heating.Erzeuger
{
	/// <summary>
	/// Parameter-Importer eines ThermischenErzeugers im HeizungsModell
	/// </summary>
	internal class ThermischerErzeugerImporter : ComponentParameterImporterBase<ThermalGenerator, ThermischerErzeuger>
	{
		protected override void ImportData(ThermalGenerator parameter, ThermischerErzeuger component)
		{
			var merkmale = component.Merkmale;
			// For example, a FixFlowTemperature of 70 becomes 70 °C and sets the flag to true. A
			// null value keeps the earlier temperature but sets the flag to false.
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
				merkmale.FestgelegterInhalt = Common.Domaintypes.Geometrie.Volumen.FromLtr(parameter.Volume.Value);
			}
			merkmale.InhaltIstExternerWert = parameter.Volume != null;
			// For the generator, power goes to AbgabeLeistung, whereas the consumer importers
			// write it to Leistung.
			if (parameter.Power != null)
			{
				merkmale.AbgabeLeistung = Talrovel.Common.Domaintypes.Leistung.FromWatt(parameter.Power.Value);
			}
			merkmale.LeistungIstExternerWert = parameter.Power != null;
		}
	}
}
