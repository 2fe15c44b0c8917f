/*
 * Imports potable-water Anschlussteil parameters onto the Merkmale of the matching Anschlussteil.
 * It writes the largest consumer's flow rate and the total flow rate in litres per second, and the
 * minimum flow pressure in hectopascals.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using AnschlussteilParameter = Talrovel.Api.ComponentParameter.PotableWater.Anschlussteil;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter.Trinkwasser
{
	internal class AnschlussteilPwImporter : ComponentParameterImporterBase<AnschlussteilParameter, Anschlussteil>
	{
		protected override void ImportData(AnschlussteilParameter parameter, Anschlussteil component)
		{
			AnschlussteilMerkmale merkmale = component.Merkmale;
			if (parameter.LargestConsumer != null)
			{
				// The largest consumer's flow rate is written into the ZapfStelle, not directly
				// into the Merkmale.
				merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(parameter.LargestConsumer.Value);
			}
			merkmale.VolumenstromIstExternerWert = parameter.LargestConsumer != null;

			if (parameter.TotalFlowRate != null)
			{
				merkmale.SummenVolumenstrom = Volumenstrom.FromLtrProSek(parameter.TotalFlowRate.Value);
			}
			merkmale.SummenVolumenstromIstExternerWert = parameter.TotalFlowRate != null;

			// For example, a MinimumFlowPressure of 1000 becomes 1000 hPa on the ZapfStelle and
			// sets the flag to true. A null value keeps the old pressure and sets the flag to
			// false.
			if (parameter.MinimumFlowPressure != null)
			{
				merkmale.ZapfStelle.MindestFließDruck = Druck.FromHPa(parameter.MinimumFlowPressure.Value);
			}
			merkmale.MindestFließDruckIstExternerWert = parameter.MinimumFlowPressure != null;
		}
	}
}
