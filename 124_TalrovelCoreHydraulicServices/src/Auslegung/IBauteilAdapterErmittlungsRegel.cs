using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt Dienste bereit, um Anschlussadapter zu definieren
	/// </summary>
	public interface IBauteilAdapterErmittlungsRegel
	{
		/// <summary>
		/// Ermittelt und setzt die Anschlussadapter einer Teilstrecke.
		/// </summary>
		/// <param name="rohrfolgeErmittler">Die <see cref="IRohrfolgeErmittler"/>.</param>
		/// <param name="teilstrecken">Teilstrecke.</param>
		void SetzeBauteilAnschlussAdapter(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken);

		/// <summary>
		/// Ermittelt und setzt die Anschlussadapter einer Teilstrecke.
		/// </summary>
		/// <param name="rohrfolgeErmittler">Die <see cref="IRohrfolgeErmittler"/>.</param>
		/// <param name="teilstrecke">Teilstrecke.</param>
		void SetzeBauteilAnschlussAdapter(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke teilstrecke);

		/// <summary>
		/// Ermittelt und setzt die Anschlussadapter eines Einbauteils.
		/// </summary>
		/// <param name="rohrfolgeErmittler">Die <see cref="IRohrfolgeErmittler"/>.</param>
		/// <param name="einbauteil">.</param>
		/// <param name="teilstrecke">Teilstrecke.</param>
		/// <param name="availableAdapters"><see cref="DatanormLink"/>.</param>
		/// /// <param name="rohr">Das Rohr, welche die Adapter kompatibel bzw. anpassen soll.</param>
		/// /// <param name="anschlüsse">Die Anschlüsse welche die Adapter betrachtet.</param>
		void SetzeBauteilAnschlussAdapter(
			IRohrfolgeErmittler rohrfolgeErmittler,
			Einbauteil einbauteil,
			Teilstrecke teilstrecke,
			DatanormLink[] availableAdapters = null,
			IRohr rohr = null,
			Anschluss[] anschlüsse = null);

		/// <summary>
		/// Ermittelt und gibt die Bauteil-daten bzgl.der Anschlussadapter eines Einbauteils.
		/// </summary>
		/// <param name="rohrfolgeErmittler">Die <see cref="IRohrfolgeErmittler"/>.</param>
		/// <param name="einbauteil">.</param>
		/// <param name="teilstrecke">Teilstrecke.</param>
		/// <param name="availableAdapters"><see cref="DatanormLink"/>.</param>
		/// /// <param name="rohr">Das Rohr, welche die Adapter kompatibel bzw. anpassen soll.</param>
		/// /// <param name="anschlüsse">Die Anschlüsse welche die Adapter betrachtet.</param>
		IDictionary<Anschluss, IEnumerable<Reduzierstück>> GetBauteilAnschlussAdapters(
			IRohrfolgeErmittler rohrfolgeErmittler,
			Einbauteil einbauteil,
			Teilstrecke teilstrecke,
			DatanormLink[] availableAdapters,
			IRohr rohr = null,
			Anschluss[] anschlüsse = null);

		/// <summary>
		/// Setzt die <see cref="Anschluss"/> Daten, der Reduzierstücke in die Anschlüssen.
		/// </summary>
		/// <param name="anschlussAdapters">Adapter, welche die Anschlüsse betrachtet.</param>
		void SetAnschlussAdapters(IDictionary<Anschluss, IEnumerable<Reduzierstück>> anschlussAdapters);

		/// <summary>
		/// Setzt die Adapter der <see cref="Anschluss"/>, welche mit einer Nachbar-Teilstrecke verbunden werden. Wenn keine Fließwege gegeben sind,
		/// wird keine Aktion ausgeführt.
		/// </summary>
		/// <param name="fließwege">Nachbarfließwege.</param>
		void SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IAusgelegterFließweg> fließwege);

		/// <summary>
		/// Setzt die Adapter der <see cref="Anschluss"/>, welche mit einer Nachbar-Teilstrecke verbunden sind.
		/// </summary>
		/// <param name="teilstrecke">Die zu bearbeitende Teilstrecke.</param>
		/// <param name="dimensionierungsVorgänger">Die Vorgängerteilstrecke für die das Rohr der Teilstrecke neu gesetzt worden ist.</param>
		/// <param name="rohrVonVorgängerTeilstrecke">Das ursprüngliche <see cref="IRohr"/> der Vorgängerteilstecke.</param>
		void SetzeAdapterVonAnschlüssenMitBezugZurNachbarTeilstrecke(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke teilstrecke, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke);

		/// <summary>
		/// Löscht alle möglichen definierte Anschlussadapter einer Teilstrecke.
		/// </summary>
		/// <param name="teilstrecken">Alle <see cref="Teilstrecke"/>, in der alle Bauteile von Anschlussadaptern befreit geworden sind.</param>
		void ClearBauteilAnschlussAdapters(IEnumerable<Teilstrecke> teilstrecken);

		/// <summary>
		/// Löscht alle definierte Anschlussadapter eines Einbauteils.
		/// </summary>
		/// <param name="einbauteil">Ein <see cref="Einbauteil"/>, in der alle Anschlussadapter entfernt werden.</param>
		void ClearBauteilAnschlussAdapter(Einbauteil einbauteil);
	}
}
