using System;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.UI.KtsDocument;

namespace Talrovel.KTS.UI.Contracts
{
	/// <summary>
	/// Der Zustand eines KTS-Dokuments, den die Wizard-Seiten teilen: Berechnungsoptionen, gewähltes
	/// Berechnungsergebnis und die Ereignisse der Berechnung.
	/// </summary>
	public interface IKtsDocumentStateController
	{
		event KtsCalculationEventHandler CalculationStarted;

		event KtsCalculationEventHandler CalculationFinished;

		event EventHandler Modified;

		KtsDocumentData KtsDocumentData { get; }

		bool BerechnungsoptionenModified { get; set; }

		BerechnungsErgebnis SelectedBerechnungsErgebnis { get; set; }
	}
}
