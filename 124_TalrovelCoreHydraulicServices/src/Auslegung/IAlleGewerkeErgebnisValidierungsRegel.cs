using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Model;

using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Fasst das Ergebnis einer Trinkwasser- und Heizungsauslegung zusammen.
	/// </summary>
	public interface IAlleGewerkeErgebnisValidierungsRegel
	{
		/// <summary>
		/// Gibt eine Sammlung von Validierungsmeldungen zurück, welche sich auf die Überprüfung
		/// beider Gewerke beziehen.
		/// </summary>
		/// <param name="auslegungsErgebnis"><see cref="IAuslegungsErgebnis"/>.</param>
		/// <returns>.
		/// Sammlung von Meldungen.
		/// </returns>
		IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis);
	}
}
