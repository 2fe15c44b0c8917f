using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Definiert die Schnittstelle für die Dimensionierungs Nachbereitung.
	/// </summary>
	public interface IDimensionierungsNachbereitungsService<in TDimensioningOptions>
	{
		/// <summary>
		/// Führt die Dimensionierungs Nachbereitung aus.
		/// </summary>
		/// <param name="auslegungsErgebnis">
		/// Das Auslegungsergebnis, welches die relevanten Daten zur Auslegung bereitstellt,
		/// und dessen initiale Dimensionierung und Rohrfolgenermittlung abgeschlossen ist.
		/// </param>
		/// <param name="dimensioningOptions">Die Dimensionierungsoptionen.</param>
		/// <param name="rohrOptions">Die Optionen unter denen Rohre in diesem Kontext behandelt werden sollen.</param>
		void Execute(IAuslegungsErgebnis auslegungsErgebnis, TDimensioningOptions dimensioningOptions, RohrOptions rohrOptions);
	}
}
