using System.Threading.Tasks;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Stellt die Schnittstelle für die Überprüfung des Hydraulik Netzwerks bereit.
	/// </summary>
	public interface IHydraulikNetzwerkValidierungsService
	{
		/// <summary>
		/// Überprüft das uebergebene Hydraulik Netzwerk auf Qualität.
		/// </summary>
		/// <param name="networkToValidate">zu überprüfendes <see cref="IPipeNetwork"/>.</param>
		/// <returns>Das Ergebnis der Prüfung.</returns>
		ValidationResult Execute(IPipeNetwork networkToValidate);

		/// <summary>
		/// Überprüft das übergebene Hydraulik Netzwerk auf Qualität asynchron.
		/// </summary>
		/// <param name="network">Zu überprüfendes <see cref="IPipeNetwork"/>.</param>
		/// <returns>Das Ergebnis der Prüfung.</returns>
		Task<ValidationResult> ExecuteAsync(IPipeNetwork network);
	}
}
