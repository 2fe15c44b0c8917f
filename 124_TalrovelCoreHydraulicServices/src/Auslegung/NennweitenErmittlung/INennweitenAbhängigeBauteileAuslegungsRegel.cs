using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung
{
	/// <summary>
	/// Stellt die Methode für einen Nennweiten abhängigen Auslegung zur Verfügung.
	/// </summary>
	public interface INennweitenAbhängigeBauteileAuslegungsRegel
	{
		/// <summary>
		/// Die Bauteile innerhalb der gegebenen Teilstrecke, die von der Rohrgröße abhängig sind, werden
		/// anhand der Nennweite der Rohre organisiert.
		/// </summary>
		/// <param name="rohrOptions">Optionen zur Berücksichtigung des Rohrs.</param>
		/// <param name="teilstrecke">Die Teilstrecke, die bearbeitet wird.</param>
		/// <param name="rohr">Das Rohr, auf das reagiert werden soll.
		/// Das Berticksichtigte Rohr ist immer ein Rohr, welches von einem zulässigen Rohr innerhalb
		/// des Rohrsortiments abgeleitet wird. Es ist nicht direkt das Rohr der Teilstrecke.
		/// </param>
		/// <param name="dimensionierungsVorgänger">Die vorherige Teilstrecke, für welche eine Umdimensionierung am Rohr der
		/// gegebenen Teilstrecke vorgenommen wurde.</param>
		/// <param name="rohrVonVorgängerTeilstrecke">Der Rohrname der Rohrnennweite, die zu der Umdimensionierung der Teilstrecke
		/// führte.
		/// Dieser Parameter wird nur benötigt, wenn <paramref name="dimensionierungsVorgänger"/> angegebenen ist.
		/// Andernfalls darf dieser Parameter nicht angegeben sein.</param>
		void SetzeRohrUndErmittleNennweitenAbhängigeBauteile(RohrOptions rohrOptions, Teilstrecke teilstrecke, IRohr rohr, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke = null);
	}
}
