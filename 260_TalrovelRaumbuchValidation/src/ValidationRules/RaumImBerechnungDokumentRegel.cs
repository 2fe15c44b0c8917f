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
	// Diese Klasse implementiert die IRbValidationRule-Schnittstelle, um spezifische Validierungsregeln für Räume im Berechnungsdokument zu überprüfen.
	internal class RaumImBerechnungDokumentRegel
		: IRbValidationRule
	{
		// Implementiert die Validierungsregel, die Räume mit Trinkwasseranforderungen auf ihre Darstellung im Berechnungsdokument überprüft.
		public RbValidationResult Validate(CalculationResult calculationResult, Modell.GebäudeStruktur.Raumbuch raumbuch, RaumanforderungsRepository raumanforderungsRepository)
		{
			// Erstellt einen Ortskennzeichnungsservice zur Bestimmung von Orten.
			var ortskennzeichnungsService = new OrtskennzeichnungsService();

			// Ermittelt alle Räume im Raumbuch, die Trinkwasseranforderungen haben, und wandelt sie in OKS (Ortskennzeichnung) um.
			var raeumeMitTrinkwasserAnforderungOks = raumbuch
				.Gebäude // Greift auf die Gebäude im Raumbuch zu.
				.SelectMany(g => g.Geschosse) // Alle Geschosse in jedem Gebäude.
				.SelectMany(gs => gs.Räume) // Alle Räume in jedem Geschoss.
				.Where(r => HasTrinkwasserAnforderung(r.RaumanforderungsIds, raumanforderungsRepository)) // Filtert Räume, die Trinkwasseranforderungen haben.
				.Select(r => ortskennzeichnungsService.ErmittleOrtskennzeichnung(raumbuch, r)) // Konvertiert die Räume in ihre Ortskennzeichnung (OKS).
				.ToArray(); // Wandelt das Ergebnis in ein Array um.

			// Wenn keine Räume mit Trinkwasseranforderungen gefunden wurden, wird ein leeres Ergebnis zurückgegeben.
			if (!raeumeMitTrinkwasserAnforderungOks.Any())
				return new RbValidationResult(new RbValidationResultItem[0]); // Leeres Validierungsergebnis

			// Liste der Verbraucher mit ungültiger Ortskennzeichnung.
			var trinkwasserVerbraucher = new List<Verbraucher>();

			// Liste zur Speicherung der gefundenen gültigen Ortskennzeichnungen.
			var foundGueltigeOksListe = new List<Ortskennzeichnung>();

			// Durchläuft alle Komponenten der Berechnung und extrahiert Ortskennzeichnungen.
			foreach (var verbraucher in calculationResult.Components.OfType<Verbraucher>())
			{
				// Extrahiert die Ortskennzeichnung für den Verbraucher.
				var oks = verbraucher.OrtsKennzeichnungsSystem;
				// Wenn die Ortskennzeichnung vorhanden ist, wird sie verarbeitet.
				if (oks != null)
				{
					if (!IsValidOks(oks))
					{
						trinkwasserVerbraucher.Add(verbraucher);
					}
					else
					{
						var gueltigeOks = new Ortskennzeichnung(oks);
						// Fügt die gültige OKS der Liste hinzu.
						if (!foundGueltigeOksListe.Contains(gueltigeOks))
							foundGueltigeOksListe.Add(gueltigeOks);
					}
				}
			}

			// Liste der nicht zugewiesenen Verbraucher
			var isVerbraucherPresent = false;
			var unsortVerbraucher = new RbValidationResultItem[] { };
			if (trinkwasserVerbraucher.Any())
			{
				isVerbraucherPresent = true;
				var description = "Überprüfen Sie, ob die Vorgabe der Gebäude-, Geschoss- und Raumnummer für den gezeichneten Raum erfolgt und aktualisiert wurde, indem sich der Verbraucher befindet.";

				unsortVerbraucher = trinkwasserVerbraucher
					.Select(verbraucher => new RbValidationResultItem(RbValidationResultId.RaumFehltInBerechnung,
						$"Der Verbraucher mit dem Handle '{verbraucher.BauteilHandle}' hat eine ungültige OKS Nummer ({verbraucher.OrtsKennzeichnungsSystem})",
						description,
						[verbraucher.BauteilHandle],
						null,
						null,
						true))
					.ToArray();
			}
			else
			{
				// Findet Raum mit Trinkwasseranforderungen, die nicht im Berechnungsdokument gefunden wurden.
				var raeumeMitTrinkwasserAnforderungOhneZugriff = raeumeMitTrinkwasserAnforderungOks
					.Except(foundGueltigeOksListe).ToArray();

				if (raeumeMitTrinkwasserAnforderungOhneZugriff.Any())
				{
					isVerbraucherPresent = true;
					unsortVerbraucher =
						raeumeMitTrinkwasserAnforderungOhneZugriff
							.Select(oksRaum => new RbValidationResultItem(RbValidationResultId.RaumFehltInBerechnung,
								$"Der Raum '{oksRaum}' hat Trinkwasseranforderungen und fehlt im Berechnungsdokument.",
								null,
								null,
								oksRaum))
							.ToArray();
				}
			}

			if (!isVerbraucherPresent)
			{
				unsortVerbraucher = [
					new RbValidationResultItem(RbValidationResultId.RaumFehltInBerechnung_Success,
					"Alle Räume mit Trinkwasseranforderungen sind in der Berechnung hinterlegt.")];
			}

			return new RbValidationResult(unsortVerbraucher);
		}

		// Funktion zur Überprüfung, ob eine OKS gültig ist
		// Gültiges Format: drei durch "." getrennte Teile
		// Jeder Teil besteht aus Ziffern, optional mit führendem "-"
		private bool IsValidOks(string oks)
		{
			if (oks == null)
				return false;

			var oksParts = oks.Split('.');
			if (oksParts.Length != 3)
				return false;

			foreach (var part in oksParts)
			{
				if (string.IsNullOrEmpty(part))
					return false;

				// If the part starts with a '-', it's valid and can be digits or negative digits
				bool isNegative = part[0] == '-';
				if (isNegative && part.Length == 1)
					return false; // Only a negative sign is not valid

				for (int i = isNegative ? 1 : 0; i < part.Length; i++)
				{
					if (!char.IsDigit(part[i]))
						return false;
				}
			}

			return true;
		}


		// Hilfsmethode zum Überprüfen, ob ein Raum Trinkwasseranforderungen hat.
		private bool HasTrinkwasserAnforderung(
			IEnumerable<System.Guid> guids,
			RaumanforderungsRepository repository)
		{
			foreach (var guid in guids)
			{
				var raumanforderung = repository.Find(guid);
				if (raumanforderung is TrinkwasserAnforderung)
				{
					return true;
				}
			}

			return false;
		}
	}
}
