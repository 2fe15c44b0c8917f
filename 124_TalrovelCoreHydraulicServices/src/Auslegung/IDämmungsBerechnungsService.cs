using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt die Schnittstelle zur Berechnung der Dämmung von Teilstrecken bereit.
	/// </summary>
	public interface IDämmungsBerechnungsService
	{
		/// <summary>
		/// Bestimmt die Dämmung einer Sammlung von Teilstecken und setzt diese in
		/// der <see cref="Teilstrecke.Dämmung"/> Eigenschaft.
		/// </summary>
		/// <param name="teilstrecken">.
		/// Die zu berechnenden Teilstrecken.
		/// </param>
		/// <param name="teilstreckenTypSpezifischeOptionen">.
		/// Die teilstreckenspezifischen Optionen.
		/// </param>
		void BerechneDämmung(IEnumerable<Teilstrecke> teilstrecken, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen);
	}
}
