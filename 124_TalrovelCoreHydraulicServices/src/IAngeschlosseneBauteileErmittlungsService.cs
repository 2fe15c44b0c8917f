using System.Collections.Generic;

using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services
{
	/// <summary>
	/// Stellt die Schnittstelle zur Ermittlung der angeschlossenen Bauteile eines Netzwerks bereit.
	/// </summary>
	public interface IAngeschlosseneBauteileErmittlungsService
	{
		/// <summary>
		/// Ermittelt die Bauteile des gegebenen Netzwerks.
		/// </summary>
		/// <param name="netzwerk">Das zu untersuchende <see cref="IPipeNetwork"/>.</param>
		/// <returns>Die ermittelten Bauteile.</returns>
		IEnumerable<IRohrnetzBauteil> ErmittleBauteile(IPipeNetwork netzwerk);
	}
}
