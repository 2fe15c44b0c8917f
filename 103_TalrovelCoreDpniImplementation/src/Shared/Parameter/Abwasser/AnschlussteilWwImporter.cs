/*
 * Copies optional waste-water values from an AnschlussteilAW parameter object onto the Merkmale of
 * the matching AnschlussteilAw, reading each number as litres per second. Each value is paired
 * with an IstExternerWert flag that is set to whether the parameter supplied that value.
 */
using Talrovel.Api.ComponentParameter.WasteWater;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Dpni.Implementation.Shared.Parameter.Abwasser
{
	/// <summary>
	/// Parameter-Importer eines Anschlussteils im AbwasserModell
	/// </summary>
	internal class AnschlussteilWwImporter : ComponentParameterImporterBase<AnschlussteilAW, AnschlussteilAw>
	{
		protected override void ImportData(AnschlussteilAW parameter, AnschlussteilAw component)
		{
			var merkmale = component.Merkmale;
			// If LargestConsumer is null, FestgelegterAnschlusswert keeps its previous value and
			// only the flag below turns false. A value of 0.5 becomes 0.5 l/s and sets the flag to
			// true.
			if (parameter.LargestConsumer != null)
			{
				merkmale.FestgelegterAnschlusswert = Volumenstrom.FromLtrProSek(parameter.LargestConsumer.Value);
			}
			merkmale.AnschlusswertIstExternerWert = parameter.LargestConsumer != null;

			if (parameter.TotalDu != null)
			{
				merkmale.SummenVolumenstrom = Volumenstrom.FromLtrProSek(parameter.TotalDu.Value);
			}
			merkmale.SummenVolumenstromIstExternerWert = parameter.TotalDu != null;

			if (parameter.PumpVolumeFlow != null)
			{
				merkmale.PumpenVolumenstrom = Volumenstrom.FromLtrProSek(parameter.PumpVolumeFlow.Value);
			}
			merkmale.PumpenVolumenstromIstExternerWert = parameter.PumpVolumeFlow != null;
		}
	}
}
