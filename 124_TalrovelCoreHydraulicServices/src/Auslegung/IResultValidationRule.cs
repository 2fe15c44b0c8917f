using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Model;

using Talrovel.Common.Services.Contracts;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt die Schnittstelle für die Validierung des Auslegungsergebnis bereit.
	/// </summary>
	/// <typeparam name="TValidationOptions">Die zu verwendenden Optionen.</typeparam>
	public interface IResultValidationRule<in TValidationOptions> : IServiceRule
	{
		/// <summary>
		/// Validiert das Auslegungsergebnis.
		/// </summary>
		/// <param name="auslegungsErgebnis">Das Auslegungsergebnis.</param>
		/// <param name="validationOptions">Die Validierungsoptionen.</param>
		/// <returns>
		/// Eine Sammlung von Nachrichten(Messages).
		/// </returns>
		IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, TValidationOptions validationOptions);
	}
}
