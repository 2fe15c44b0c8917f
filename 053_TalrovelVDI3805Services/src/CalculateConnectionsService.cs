using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;

using Blatt29RecordsAbmessungsbezogeneFormstückAnschlussdaten = Talrovel.VDI3805.Blatt29.Records.AbmessungsbezogeneFormstückAnschlussdaten;

using Blatt29Records = Talrovel.VDI3805.Blatt29.Records;
using Blatt01Records = Talrovel.VDI3805.Blatt01;

namespace Talrovel.VDI3805.Services
{
	public class CalculateConnectionsService
	{
		// erstellt für Spezialfälle die Liste der Anschlüsse eines Bauteils
		// Vorgehen für DIN EN 10255 (Blatt 29), hier fehlt in den TGA-Nummern der Hinweis auf 
		// die Geometriedaten. Die Liste muss also anders konstruiert werden. 
		// Hier sind alle Sonderfälle zu behandeln.
		private static Dictionary<Type, Func<Blatt01.Bauteildaten, string, IEnumerable<Blatt01.Anschlussdaten>>> SpecialCalculationMethods = new Dictionary<Type, Func<Blatt01.Bauteildaten, string, IEnumerable<Blatt01.Anschlussdaten>>>()
		{
			{ typeof(Produktelemetdaten), (Blatt01.Bauteildaten bauteildaten, string artikelId) => GetConnectionsByBlatt29Method(bauteildaten as Produktelemetdaten, artikelId) }
		};

		/// <summary>
		/// Find and returns the list of all connections defined by the bauteildaten. 
		/// </summary>
		public static IEnumerable<Blatt01.Anschlussdaten> GetConnections(Blatt01.Bauteildaten bauteildaten, string artikelId)
		{
			IEnumerable<Blatt01.Anschlussdaten> result = null;
			// Only the exact runtime type is looked up; subclasses of a registered type take the
			// standard path.
			if (SpecialCalculationMethods.ContainsKey(bauteildaten.GetType()))
			{
				result = SpecialCalculationMethods[bauteildaten.GetType()](bauteildaten, artikelId);
				// A special method returning null falls back to the standard path; an empty list
				// is returned as is.
				if (result != null)
					return result;
			}

			return GetConnectionsByStandardMethod(bauteildaten, artikelId);
		}

		private static IEnumerable<Anschlussdaten> GetConnectionsByStandardMethod(Bauteildaten bauteildaten, string artikelId)
		{
			try
			{
				var tgaNummer = TgaNumberCalculationService.GetTgaNummer<Blatt01.TgaNummer>(bauteildaten, artikelId);

				// A TGA number without a geometry cross-reference means the component has no
				// connections, so an empty list is returned.
				var querverweisGeometrie = tgaNummer.GetQuerverweisGeometrie();

				if (querverweisGeometrie == null)
					return Enumerable.Empty<Blatt01.Anschlussdaten>();

				// A linked record of another type leaves this null, and the next line then throws,
				// which the catch wraps.
				var geometriedaten = querverweisGeometrie.IndexzeigerAufSatzart970.LinkedRecord as AllgemeineGeometriedaten;

				// extrahiere alle Anschlüsse aus den Geometriedaten
				return geometriedaten.SubRecords.OfType<Blatt01Records.Anschlussdaten>().ToArray();
			}
			catch (Exception ex)
			{
				// Wrapping keeps only the inner message, not the stack trace, and adds the article
				// number for context.
				throw new InvalidOperationException($"Artikelnummer {artikelId}: Fehler beim Erzeugen der Anschlussinformationen. {ex.Message}");
			}
		}

		#region Sonderfall DIN EN 10255 - above DN30

		/// <summary>
		/// get connections built by a blatt29 method
		/// </summary>
		private static IEnumerable<Blatt01Records.Anschlussdaten> GetConnectionsByBlatt29Method(Produktelemetdaten produktelemetdaten, string artikelId)
		{
			Blatt01Records.AllgemeineGeometriedaten geometriedaten = null;
			// Produktkennung 1 is a pipe and 2 a fitting; anything else is treated as a data
			// error.
			switch (produktelemetdaten.Produktkennung)
			{
				//oben DN30 (VDI 3805 Blatt 29, Kapitel 5.4.4.3.4.1 und 5.4.4.3.5.1)
				case Produktelemetdaten.Rohr:
					// Only the first connection record is used to locate the geometry; First
					// throws if there is none.
					var rohrAnschlussdaten = GetAbmessungsbezogeneRohrAnschlussdaten(artikelId, produktelemetdaten).First();
					// Without an index into the 970 records the geometry stays null, so the caller
					// falls back to the standard method.
					if (rohrAnschlussdaten.Index970.Index.HasValue)
						geometriedaten = GetGeometriedaten(produktelemetdaten, rohrAnschlussdaten.Index970.Index.Value);
					break;

				case Produktelemetdaten.Formstück:
					var formstückAnschlussdaten = GetAbmessungsbezogeneFormstückAnschlussdaten(artikelId, produktelemetdaten).First();
					if (formstückAnschlussdaten.Index970.Index.HasValue)
						geometriedaten = GetGeometriedaten(produktelemetdaten, formstückAnschlussdaten.Index970.Index.Value);
					break;

				default:
					// The message formats the whole record, not the unexpected Produktkennung
					// value alone.
					throw new InvalidOperationException($"Interner Fehler im VDI-Datensatz. Unerwartete Produktkennung {produktelemetdaten}");
			}

			// extrahiere alle Anschlüsse aus den Geometriedaten
			return geometriedaten == null ? null : geometriedaten.SubRecords.OfType<Blatt01Records.Anschlussdaten>().ToArray();
		}

		/// <summary>
		/// Method for get AbmessungsbezogeneRohrAnschlussdaten for product (blatt 29)
		/// </summary>
		private static IEnumerable<AbmessungsbezogeneRohrAnschlussdaten> GetAbmessungsbezogeneRohrAnschlussdaten(string artikelId, Blatt01.Bauteildaten bauteildaten)
		{
			// Uses the sheet 29 TGA number type, which links the cross-section data directly.
			var tgaNummern = TgaNumberCalculationService.GetTgaNummer<Blatt29TgaNummer>(bauteildaten, artikelId);
			var rohrdaten = tgaNummern?.QuerschnittsbezogeneRohrdaten;
			if (rohrdaten == null)
			{
				throw new InvalidOperationException($"Interner Fehler. Die Anschlüsse zum Formstück mit der Artikelnummer {artikelId} konnten nicht betimmt werden.");
			}
			// extrahiere alle Anschlüsse
			// The query is lazy; sub-records are filtered only when the caller enumerates.
			return rohrdaten.SubRecords.OfType<AbmessungsbezogeneRohrAnschlussdaten>();
		}

		/// <summary>
		/// Methode zum Finden der AbmessungsbezogeneFormstückAnschlussdaten für das Produkt (Blatt29)
		/// </summary>
		private static IEnumerable<Blatt29RecordsAbmessungsbezogeneFormstückAnschlussdaten> GetAbmessungsbezogeneFormstückAnschlussdaten(string artikelId, Blatt01.Bauteildaten bauteildaten)
		{
			var tgaNummern = TgaNumberCalculationService.GetTgaNummer<Blatt29TgaNummer>(bauteildaten, artikelId);
			var formstuekdaten = tgaNummern?.AbmessungsbezogeneFormstückdaten;
			if (formstuekdaten == null)
			{
				throw new InvalidOperationException($"Interner Fehler. Die Anschlüsse zum Formstück mit der Artikelnummer {artikelId} konnten nicht betimmt werden.");
			}
			// extrahiere alle Anschlüsse
			return formstuekdaten.SubRecords.OfType<Blatt29RecordsAbmessungsbezogeneFormstückAnschlussdaten>();
		}

		/// <summary>
		/// returns matching geometry by key
		/// </summary>
		private static  AllgemeineGeometriedaten GetGeometriedaten(Blatt01.Bauteildaten bauteildaten, int index970)
		{
			// The geometry records sit three parents up, beside the component; Single throws on
			// zero or duplicate matches, and an entry with a null Index throws too.
			return bauteildaten.ParentRecord.ParentRecord.ParentRecord.SubRecords.OfType<AllgemeineGeometriedaten>().Single(agd => agd.Index.Value == index970);
		}

		#endregion
	}
}
