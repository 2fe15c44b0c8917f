using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Services.Auslegung
{
	/// <summary>
	/// Gibt die Schnittstelle für die Berechnung von Wärmeverlusten bereit.
	/// </summary>
	public interface IWärmeVerlusteBerechnungsService
	{
		/// <summary>
		/// Berechnet die Wärmeverluste einer <paramref name="teilstrecke"/>.
		/// </summary>
		/// <param name="teilstrecke"><see cref="Teilstrecke"/>.</param>
		/// <param name="eingangsTemperatur">Eingansstemperatur des Wärmeträgerfluids.</param>
		/// <param name="anzurechnendeWärmeVerluste">Anzurechnende Wärmeverluste.</param>
		/// <returns>Die Wärmeverluste.</returns>
		Leistung BerechneWärmeVerluste(
			Teilstrecke teilstrecke,
			Temperatur eingangsTemperatur,
			AnzurechnendeWärmeVerluste anzurechnendeWärmeVerluste);

		/// <summary>
		/// Berechnet die Wärmeverluste einer Teilstrecke.
		/// </summary>
		/// <param name="fluid">Das Fluid des bestimmten voluenstroms.</param>
		/// <param name="teilstrecke"><see cref="Teilstrecke"/>.</param>
		/// <param name="eingangsTemperatur">Eingansstemperatur des Wärmeträgerfluids.</param>
		/// <param name="volumenstrom">Der Volumenstrom des Wärmeträgerfluids.</param>
		/// <param name="anzurechnendeWärmeVerluste">Anzurechnende Wärmeverluste.</param>
		/// <returns>Die Wärmeverluste.</returns>
		Leistung BerechneWärmeVerluste(
			IFluid fluid,
			Teilstrecke teilstrecke,
			Temperatur eingangsTemperatur,
			Volumenstrom volumenstrom,
			AnzurechnendeWärmeVerluste anzurechnendeWärmeVerluste);

		/// <summary>
		/// Berechnet die Wärmedurchgangskoeffizient der Rohrmantelfläche längenbezogen.
		/// </summary>
		/// <param name="rohr">Die <see cref="IRohr"/> inkl. Angaben zur Dämmung.</param>
		/// <param name="dämmung">Die <see cref="Dämmung"/> der Teilstrecke.</param>
		/// <returns>Der Wärmedurchgangskoeffizient in W/{(m*K)}.</returns>
		WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizient(IRohr rohr, Dämmung dämmung);

		/// <summary>
		/// Erzeugt eine bestimmte Datenmenge von <see cref="ThermischeVerlustDaten"/>.
		/// </summary>
		/// <param name="teilstrecke">Die Teilstrecke.</param>
		/// <param name="eingangsTemperatur">Die Eingangstemperatur.</param>
		/// <returns>Die Daten zur Wärmeverlustberechnung.</returns>
		ThermischeVerlustDaten CreateThermischeVerlustDaten(
			Teilstrecke teilstrecke,
			Temperatur eingangsTemperatur);

		/// <summary>
		/// Berechnet den Wärmedurchgangskoeffizient für ein fiktives Rohr bezogen auf einer gegebenen Dämmungsdicke der gegebenen Wärmeleitfähigkeit.
		/// </summary>
		/// <param name="rohr">Das für die Dimensionierung zu verwende Rohr.</param>
		/// <param name="lambdaDämmung">Die Wärmeleitfähigkeit der Dämmung in W/{(m*K)}.</param>
		/// <param name="dämmSchichtDicke">Die Dämmungsdicke in mm.</param>
		/// <returns>Den WärmeDurchgungskoeffizienten in W/{(m*K)}.</returns>
		WärmeDurchgungskoeffizientRohr BerechneWärmeDurchgangskoeffizientMitFiktiverDämmung(
			IRohr rohr,
			Wärmeleitfähigkeit lambdaDämmung,
			Länge dämmSchichtDicke);
	}
}
