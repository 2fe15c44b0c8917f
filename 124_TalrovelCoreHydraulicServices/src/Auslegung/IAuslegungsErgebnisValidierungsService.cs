using Talrovel.Core.Hydraulic.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt die Schnittstelle für die Prüfung des Auslegungsergebnis bereit.
	/// </summary>
	public interface IAuslegungsErgebnisValidierungsService<in TValidationOptions>
	{
		/// <summary>
		/// Überprüft das Ergebnis der Auslegung.
		/// </summary>
		/// <param name="auslegungsErgebnis">Das Auslegungsergebnis.</param>
		/// <param name="validationOptions">Validierungsoptionen.</param>
		/// <returns>.
		/// <see cref="ValidationResult"/>.
		/// </returns>
		ValidationResult Execute(IAuslegungsErgebnis auslegungsErgebnis, TValidationOptions validationOptions);
	}
}
