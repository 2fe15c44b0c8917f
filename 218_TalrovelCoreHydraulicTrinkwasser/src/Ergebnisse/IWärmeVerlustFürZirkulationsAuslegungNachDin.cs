using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
	/// <summary>
	/// Wärmeverluste die als Wert für die Auslegung herangezogen werden müssen nach DIN. Dies
	/// regelt auch detailliert welche Fälle berüfkischtigt werden müssen.
	/// </summary>
	public interface IWärmeVerlustFürZirkulationsAuslegungNachDin : ITeilstreckenErgebnis
	{
		/// <summary>
		/// Der gesammte Wärmeverlust der zu der Teilstrecke gehört. Also einschließlich Abzweig und Durchgang
		/// </summary>
		Leistung WärmeVerlust { get; }

		/// <summary>
		/// Der Wärmeverlust der aus den Abzweig durch die DIN resultiert. Ist null falls kein Verlust für den Abzweig.
		/// </summary>
		Leistung? WärmeverlustAbzweig { get; set; }

		/// <summary>
		/// Der Wärmeverlust der aus den Durchgang durch die DIN resultiert. Ist null falls kein Verlust für den Durchgang.
		/// </summary>
		Leistung? WärmeverlustDurchgang { get; set; }

		/// <summary>
		/// Gibt an wie hoch der Wärmeverlust auf dieser Teilstrecke wäre wenn die DIN-Regeln für diesen Apparat nicht gelten würden.
		/// Im Normalfall ist das für den Durchgang gegeben und für den Abzweig ergibt dies rechnerisch nachvollzogen
		/// null
		/// </summary>
		Leistung? WärmeverlustZirkulationsTeilstreckeHinterMischpunkt { get; set; }
	}
}
