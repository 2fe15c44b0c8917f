namespace Talrovel.Core.Hydraulic.Services
{
	/// <summary>
	/// Stellt den Status der Optionen bereit.
	/// </summary>
	public interface IOptionenStatusProvider
	{
		/// <summary>
		/// Gibt an, ob die Optionen konfiguriert sind.
		/// </summary>
		bool OptionenSindKonfiguriert { get; set; }

		/// <summary>
		/// Gibt an, ob die Expertenoptionen aktiv sind.
		/// </summary>
		bool ExpertenOptionenAktiv { get; set; }
	}
}
