/*
 * Declares a client that imports heatingSurfaces data and can clear it again.
 */
using Talrovel.Api.HeatingSurfaces;

namespace Talrovel.Core.Dpni.Contracts
{
	public interface IHeatingSurfacesClient
	{
		void ImportHeatingSurfacesData(heatingSurfaces heatingSurfaces);

		void ClearHeatingSurfacesData();
	}
}
