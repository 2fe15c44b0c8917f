using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Definiert die Schnittstelle für die Dimensionierungsiteration.
	/// </summary>
	public interface IDimensionierungsIterationsService<in TOptions>
	{
		/// <summary>
		/// Führt die iterative Berechnung des Dimensionierungsalgorithmus aus.
		/// </summary>
		/// <param name="auslegungsErgebnis">
		/// Das Auslegungsergebnis, welches die relevanten Daten zur Auslegung bereitstellt,
		/// und dessen initiale Dimensionierung und Rohrfolgenermittlung abgeschlossen ist.
		/// </param>
		/// <param name="berechnungsOptions">Die Berechnungsoptionen.</param>
		/// <param name="rohrOptions">Die Optionen unter denen Rohre in diesem Kontext behandelt werden sollen.</param>
		void BerechneAuslegung(IAuslegungsErgebnis auslegungsErgebnis, TOptions berechnungsOptions, RohrOptions rohrOptions);
	}
}
