using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt die Schnittstelle für Teilstreckenerzeugung bereit.
	/// </summary>
	public interface ITeilstreckenModellErmittlungsService<in TOptions>
	{
		/// <summary>
		/// Bestimmt das Auslegungsmodell für ein <paramref name="sourceNetwork"/>.
		/// </summary>
		/// <param name="sourceNetwork">Ein Hydraulik-Netzwerk.</param>
		/// <param name="options">Optionen.</param>
		/// <returns>
		/// Ein AuslegungsModell.
		/// </returns>
		TeilstreckenModell BerechneTeilstreckenModell(IPipeNetwork sourceNetwork, TOptions options);
	}
}
