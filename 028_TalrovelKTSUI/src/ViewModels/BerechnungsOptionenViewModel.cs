/*
 * Exposes the document's BerechnungsOptionen to the wizard pages as pass-through properties, with
 * no state of its own. The setters write straight into the shared options object. They raise no
 * change notification and do not set the state controller's BerechnungsoptionenModified. A caller
 * that changes options must call SetBerechnungsoptionenToModified itself, or StartCalculation
 * reuses the old results.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Services.Berechnung.Hydraulik;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.UI.ViewModels
{
	/// <summary>
	/// Die Berechnungsoptionen des KTS-Dokuments, wie die Wizard-Seiten sie lesen und schreiben: jeder
	/// Zugriff geht auf die geteilten Optionen, der View-Model hält keine eigene Kopie.
	/// </summary>
	public class BerechnungsOptionenViewModel
	{
		public BerechnungsOptionenViewModel(BerechnungsOptionen berechnungsOptionen)
		{
			BerechnungsOptionen = berechnungsOptionen;
		}

		/// <summary>
		/// This is the same instance the document and the schema view models hold, so a write
		/// through here is seen by all of them.
		/// </summary>
		public BerechnungsOptionen BerechnungsOptionen { get; }

		/// <summary>
		/// The list is handed out by reference, so adding or removing profiles changes the options
		/// directly. The setter replaces the whole list.
		/// </summary>
		public List<Bedarfsprofil> VerbrauchsProfile
		{
			get => BerechnungsOptionen.VerbrauchsProfile;
			set => BerechnungsOptionen.VerbrauchsProfile = value;
		}

		public ZirkulationsProfil ZirkulationsProfil
		{
			get => BerechnungsOptionen.ZirkulationsProfil;
			set => BerechnungsOptionen.ZirkulationsProfil = value;
		}

		/// <summary>
		/// The sub-option objects have no setter here. They are edited through their own properties
		/// on the shared instance.
		/// </summary>
		public ThermoBoxOptionen ThermoBoxOptionen => BerechnungsOptionen.ThermoBoxOptionen;

		public ThermoTankOptionen ThermoTankOptionen => BerechnungsOptionen.ThermoTankOptionen;

		public TechnikZentraleOptionen TechnikZentraleOptionen => BerechnungsOptionen.TechnikZentraleOptionen;

		public PrimärkreisOptionen PrimärkreisOptionen => BerechnungsOptionen.PrimärkreisOptionen;

		/// <summary>
		/// Nullable values pass through unchanged; this class adds no defaults and no checks.
		/// </summary>
		public Leistung? LeistungWärmeErzeuger
		{
			get => BerechnungsOptionen.LeistungWärmeErzeuger;
			set => BerechnungsOptionen.LeistungWärmeErzeuger = value;
		}

		public Temperatur? MaximaleWärmequellenVorlaufTemperatur
		{
			get => BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur;
			set => BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur = value;
		}

		public Temperatur? MaximaleWärmequellenVorlaufTemperaturDesinfektion
		{
			get => BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion;
			set => BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperaturDesinfektion = value;
		}

		public int? Solltaktung
		{
			get => BerechnungsOptionen.Solltaktung;
			set => BerechnungsOptionen.Solltaktung = value;
		}
	}
}
