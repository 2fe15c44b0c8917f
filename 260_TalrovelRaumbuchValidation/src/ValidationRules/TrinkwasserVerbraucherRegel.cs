using System.Collections.Generic; // Enthält Klassen für den Umgang mit Listen (List) und Dictionaries (Dictionary).
using System.Linq; // Ermöglicht LINQ-Abfragen für einfache Datenmanipulation.

using Talrovel.Api.Hydraulic.Common; // Enthält Common-Modelle aus der Api Talrovel.Api.Hydraulic.
using Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Verbraucher; // Enthält Allgemeines Modell für alle Verbraucher der Trinkwasserinstallation
using Talrovel.Raumbuch.Modell.Anforderungen; // Enthält das Modell der Anforderungen im Raumbuch.Modell
using Talrovel.Raumbuch.Modell.GebäudeStruktur; // Enthält das Modell der Gebäudestruktur im Raumbuch.Modell.
using Talrovel.Raumbuch.Modell.Ortskennzeichnungssystem; // Enthält das Modell des Ortskennzeichnungssystems im Raumbuch.Modell.
using Talrovel.Raumbuch.Validation.Result; // Enthält Klassen zum Verwalten von Validierungsergebnissen


namespace Talrovel.Raumbuch.Validation.ValidationRules
{
	// Basisklasse für Regeln, die Trinkwasserverbraucher prüfen.
	internal abstract class TrinkwasserVerbraucherRegel
		: IRbValidationRule
	{
		// Implementiert die Validierungsregel für Trinkwasserverbraucher.
		public RbValidationResult Validate(
			CalculationResult calculationResult,
			Modell.GebäudeStruktur.Raumbuch raumbuch,
			RaumanforderungsRepository raumanforderungsRepository)
		{
			var verbraucherRaumpaare = new Dictionary<Verbraucher, Raum>();

			var result = new List<RbValidationResultItem>();

			// Bereitet die Validierung vor
			PrepareValidation(calculationResult);

			// Durchlaufe alle Verbraucher-Komponenten der Kalkulation
			foreach (var verbraucher in calculationResult.Components.OfType<Verbraucher>())
			{
				// Extrahiert die Ortskennzeichnung für den aktuellen Verbraucher.
				var oks = verbraucher.OrtsKennzeichnungsSystem ?? "";
				if (string.IsNullOrEmpty(oks)) continue;
				var ortskennzeichnungsService = new OrtskennzeichnungsService();
				var raum = ortskennzeichnungsService.SucheRaum(raumbuch, new Ortskennzeichnung(oks));
				if (raum is null) continue;

				verbraucherRaumpaare.Add(verbraucher, raum);

				var validateResult = ValidateVerbraucher(verbraucher, raum, raumanforderungsRepository);
				if (validateResult != null)
				{
					result.AddRange(validateResult);
				}
			}

			ValidateVerbraucher(verbraucherRaumpaare, raumanforderungsRepository, result);

			return new RbValidationResult(result.ToArray());
		}

		protected virtual void PrepareValidation(CalculationResult calculationResult)
		{
		}

		protected internal virtual IEnumerable<RbValidationResultItem>? ValidateVerbraucher(
			Verbraucher verbraucher,
			Raum raum,
			RaumanforderungsRepository repository)
		{
			return null;
		}

		protected internal virtual void ValidateVerbraucher(
			IDictionary<Verbraucher, Raum> verbraucher,
			RaumanforderungsRepository repository,
			List<RbValidationResultItem> resultItems)
		{
		}

	}
}
