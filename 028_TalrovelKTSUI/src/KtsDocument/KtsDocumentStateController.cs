/*
 * Runs the variant calculation for the document's options, keeps only results whose thermo box is
 * among the available ones, and holds the selected result. Pages call
 * SetBerechnungsoptionenToModified after changing options and StartCalculation when they need
 * results. StartCalculation recomputes only when the options are flagged as modified or no results
 * exist yet. Otherwise it only raises CalculationFinished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Exceptions;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.KTS.UI.KtsDocument
{
	/// <summary>
	/// Berechnet für die Optionen des Dokuments alle Gerätekombinationen der verfügbaren ThermoBoxen
	/// und hält das gewählte Ergebnis. Neu berechnet wird nur, wenn sich die Berechnungsoptionen seit
	/// der letzten Berechnung geändert haben.
	/// </summary>
	public class KtsDocumentStateController : IKtsDocumentStateController
	{
		private readonly KtsVariantenBerechnungsService _variantenBerechnungsService;
		private readonly IFrischwasserStation[] _verfügbareThermoBoxen;
		private BerechnungsErgebnis _selectedBerechnungsErgebnis;

		public KtsDocumentStateController(KtsDocumentData ktsDocumentData, KtsVariantenBerechnungsService variantenBerechnungsService,
			IFrischwasserStation[] verfügbareThermoBoxen)
		{
			KtsDocumentData = ktsDocumentData;
			_variantenBerechnungsService = variantenBerechnungsService;
			_verfügbareThermoBoxen = verfügbareThermoBoxen;
			// Starting as modified makes the first StartCalculation compute even though no results
			// exist yet.
			BerechnungsoptionenModified = true;
		}

		public event KtsCalculationEventHandler CalculationStarted;

		public event KtsCalculationEventHandler CalculationFinished;

		public event EventHandler Modified;

		public KtsDocumentData KtsDocumentData { get; }

		public bool BerechnungsoptionenModified { get; set; }

		/// <summary>Alle Kombinationen, nach Kosten sortiert.</summary>
		public BerechnungsErgebnis[] BerechnungsErgebnisse { get; private set; }

		/// <summary>Die Kombinationen, deren Berechnung ohne Fehler blieb.</summary>
		public IEnumerable<BerechnungsErgebnis> PlausibleBerechnungsErgebnisse => BerechnungsErgebnisse?.Where(e => e.Exception == null);

		public BerechnungsErgebnis SelectedBerechnungsErgebnis
		{
			get => _selectedBerechnungsErgebnis;
			set
			{
				// Assigning the current value raises no Modified event.
				if (_selectedBerechnungsErgebnis == value) return;
				_selectedBerechnungsErgebnis = value;
				Modified?.Invoke(this, EventArgs.Empty);
			}
		}

		public void SetBerechnungsoptionenToModified()
		{
			BerechnungsoptionenModified = true;
			Modified?.Invoke(this, EventArgs.Empty);
		}

		public void StartCalculation()
		{
			// On this cached path CalculationStarted is not raised, so listeners must not wait for
			// it before handling CalculationFinished.
			if (!BerechnungsoptionenModified && BerechnungsErgebnisse != null)
			{
				CalculationFinished?.Invoke(this, new KtsCalculationEventArgs(true));
				return;
			}

			CalculationStarted?.Invoke(this, new KtsCalculationEventArgs(false));
			// The selection is cleared before computing, which fires Modified if a result was
			// selected. Pages therefore never hold a result from older options.
			SelectedBerechnungsErgebnis = null;
			try
			{
				// A result is kept only if its thermo box's DatanormLink equals one of the
				// available boxes' links.
				var verfügbar = _verfügbareThermoBoxen.Select(tb => tb.DatanormLink).ToArray();
				BerechnungsErgebnisse = _variantenBerechnungsService.PrüfeAlleVarianten(KtsDocumentData.BerechnungsOptionen)
					.Where(e => verfügbar.Contains(e.KtsBaugruppe.ThermoBox.Produkt.DatanormLink))
					.ToArray();
				// The flag is cleared only after success. After a KtsBerechnungsException it stays
				// set, so the next StartCalculation computes again.
				BerechnungsoptionenModified = false;
				// The cheapest combination that calculated without error is chosen; the pages show it and may change it.
				SelectedBerechnungsErgebnis = PlausibleBerechnungsErgebnisse.FirstOrDefault();
			}
			catch (KtsBerechnungsException)
			{
				// An empty array rather than null leaves PlausibleBerechnungsErgebnisse empty and
				// the selection null. Exceptions of other types propagate after
				// CalculationStarted, and no CalculationFinished is raised for them.
				BerechnungsErgebnisse = new BerechnungsErgebnis[0];
				CalculationFinished?.Invoke(this, new KtsCalculationEventArgs(false));
				return;
			}
			CalculationFinished?.Invoke(this, new KtsCalculationEventArgs(true));
		}
	}
}
