using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt die Schnittstelle für Dimensionierungsgewerkspezifische Auslegung bereit.
	/// </summary>
	public interface IDimensionierungsVorbereitungsService<in TOptions>
	{
		/// <summary>
		/// Führt die gewerkspezifische Auslegung.
		/// </summary>
		/// <param name="teilstreckenModell">
		/// Das Teilstreckenmodell für ein einzelnes Gewerk, welches initial zu dimensionieren ist.
		/// </param>
		/// <param name="options">Optionen.</param>
		/// <param name="rohrOptions">Die Optionen unter denen Rohre in diesem Kontext behandelt werden sollen.</param>
		/// <returns>
		/// Eine <see cref="IAuslegungsErgebnis"/> welches für die initiale Dimensionierung des Gewerk bereitsteht.
		/// </returns>
		IAuslegungsErgebnis ErzeugeAuslegungsErgebnis(TeilstreckenModell teilstreckenModell, TOptions options, RohrOptions rohrOptions);
	}
}
