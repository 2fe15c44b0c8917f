using System.Collections.Generic;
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

		public BerechnungsOptionen BerechnungsOptionen { get; }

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
	}
}
