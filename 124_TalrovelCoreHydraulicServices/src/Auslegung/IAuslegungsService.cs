using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Definiert die Schnittstelle für die Berechnung der Auslegung eines hydraulischen Netztes.
	/// </summary>
	/// <typeparam name="TCapturingOptions">Der Optionstyp zur Modellerfassung.</typeparam>
	/// <typeparam name="TDimensioningOptions">Der Optionstyp zur Dimensionierung.</typeparam>
	public interface IAuslegungsService<in TCapturingOptions, in TDimensioningOptions> where TCapturingOptions : ErfassungsOptionen
	{
		/// <summary>
		/// Erzeugt aus dem übergebenen <paramref name="hydraulikNetzwerk"/> ein
		/// <see cref="TeilstreckenModell"/>.
		/// Bei der Modellierung erfolgt eine Analyse des Hydraulikbezogenen Systems.
		/// Nachteilig wird dabei die Auftrennung des Systems in hydraulisch zusammenhängende
		/// Teilstrecken behandelt. D.h. diese werden zusammengeführt oder bei Bedarf getrennt.
		/// </summary>
		/// <param name="hydraulikNetzwerk">Das zu verarbeitende Hydraulik-Netzwerk.</param>
		/// <param name="optionen">Die Optionen unter denen das <see cref="TeilstreckenModell"/> erzeugt wird.</param>
		/// <param name="rohrOptions">Die Optionen unter denen Rohre in diesem Kontext behandelt werden sollen.</param>
		/// <returns>.
		/// Das erzeugte <see cref="TeilstreckenModell"/>.
		/// </returns>
		TeilstreckenModell BerechneTeilstreckenModell(IMutablePipeNetwork hydraulikNetzwerk, TCapturingOptions optionen, RohrOptions rohrOptions);

		/// <summary>
		/// Führt die vollständige Dimensionierung (und Auslegung) für das gegebene Auslegungsmodell aus.
		/// </summary>
		/// <param name="teilstreckenModell">Die Teilstreckenmodell.</param>
		/// <param name="options">Die Dimensionierungsoptionen.</param>
		/// <param name="rohrOptions">Die Optionen unter denen Rohre in diesem Kontext behandelt werden sollen.</param>
		/// <returns>.
		/// Das Ergebnis der Auslegung.
		/// </returns>
		IAuslegungsErgebnis BerechneAuslegungsErgebnis(TeilstreckenModell teilstreckenModell, TDimensioningOptions options, RohrOptions rohrOptions);
	}
}
