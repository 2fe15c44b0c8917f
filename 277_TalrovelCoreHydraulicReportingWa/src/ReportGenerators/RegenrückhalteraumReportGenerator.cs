/*
 * Builds the report table for rain-retention spaces, where each row carries the space's computed
 * result values plus two nested tables: its paved catchment areas and its per-duration Vrrr
 * values. GenerateRegenrückhalteraumTable maps each space through GetRegenrückhalteraumRecord,
 * which calls the two nested-table builders on the space's Ergebnis. Every builder is also called
 * with null to obtain a structure record. As a result, the header record itself carries empty
 * nested tables with the same shape as the data rows.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators
{
	public static class RegenrückhalteraumReportGenerator
	{
		public static Table GenerateRegenrückhalteraumTable(IEnumerable<Regenrückhalteraum> regenrückhalteräume)
		{
			var records = new List<Record>();
			// The sequence is enumerated directly with no null check, so callers must pass a
			// non-null sequence, which may be empty.
			foreach (var regenrückhalteraum in regenrückhalteräume)
			{
				Record regenrückhalteraumRecord = GetRegenrückhalteraumRecord(regenrückhalteraum);
				records.Add(regenrückhalteraumRecord);
			}

			Record tableStructure = GetRegenrückhalteraumRecord(null);

			// With no rows, the two-argument Table constructor is used and the record list is left
			// out; with rows, the list is passed.
			if (!records.Any())
			{
				return new Table(
					"Regenrückhalteräume",
					tableStructure
				);
			}

			return new Table(
					"Regenrückhalteräume",
					tableStructure,
					records
			);
		}

		private static Record GetRegenrückhalteraumRecord(Regenrückhalteraum regenrückhalteraum = null)
		{
			// erg is null when the argument is null, which makes every erg?. field below null in
			// the structure record.
			RegenrückhalteraumErgebnis erg = regenrückhalteraum?.Ergebnis;
			// For a null argument the ?. short-circuits the whole chain, so both nested builders
			// receive null and return tables that hold only their structure record and no rows.
			Table befestigteEinzugsflächenTable = GenerateBefestigteEinzugsflächenTable(regenrückhalteraum?.Ergebnis.FlächenDetails);
			Table regenspendenTable = GenerateRegenspendenTable(regenrückhalteraum?.Ergebnis.VrrrWerte);
			// The nested tables are passed ahead of the fields. Bezeichnung comes from BauteilId
			// only when the object is a RohrnetzBauteil; otherwise the as-cast gives null.
			return new Record(
				new[] {befestigteEinzugsflächenTable, regenspendenTable},
				new Field("Bezeichnung", typeof(string), (regenrückhalteraum as RohrnetzBauteil)?.BauteilId),
				new Field("DrosselabflussRückhalteraumQDr", typeof(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom), erg?.Drosselabfluss),
				new Field("WiederkehrzeitBerechnungsregenInJahrenT", typeof(int), erg?.WiederkehrzeitInJahren),
				new Field("ZuschlagsfaktorFz", typeof(double), erg?.ZuschlagsFaktor),
				new Field("FlächeGesamtAges", typeof(Talrovel.Common.Domaintypes.Geometrie.Fläche), erg?.FlächeGesamt),
				new Field("AbflusswirksameFlächeAu", typeof(Talrovel.Common.Domaintypes.Geometrie.Fläche), erg?.AbflusswirksameFläche),
				new Field("ResultierenderAbflussBeiwertCm", typeof(Talrovel.Common.Domaintypes.Verhältnis), erg?.ResultierenderAbflussbeiwert),
				new Field("BenötigterRegenrückhalteraumVrrrMind", typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), erg?.VrrrMind.Vrrr),
				new Field("RegenrückhalteraumVrrr", typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), erg?.RegenrückhalteVolumen),
				new Field("Reserve", typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), erg?.VolumenReserve)
			);
		}

		private static Table GenerateRegenspendenTable(IEnumerable<VrrrWert> vrrrWerte = null)
		{
			List<Record> records = new List<Record>();
			if (vrrrWerte != null)
			{
				foreach (VrrrWert vrrrWert in vrrrWerte)
				{
					Record befestigteEinzugsflächenRecord = GenerateVrrrWertRecord(vrrrWert);
					records.Add(befestigteEinzugsflächenRecord);
				}
			}

			// Called with the default null to get the header layout for the Regenspenden
			// sub-table.
			Record tableStructure = GenerateVrrrWertRecord();
			return new Table(
				"Regenspenden",
				tableStructure,
				records
			);
		}

		private static Record GenerateVrrrWertRecord(VrrrWert vrrrWert = null)
		{
			// The Regenspende column reads the property RegenSpende, so its name is a literal
			// rather than nameof.
			return new Record(
				new Field(nameof(VrrrWert.DauerInMinuten), typeof(int), vrrrWert?.DauerInMinuten),
				new Field("Regenspende", typeof(double), vrrrWert?.RegenSpende),
				new Field(nameof(VrrrWert.Vrrr), typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), vrrrWert?.Vrrr)
			);
		}

		private static Table GenerateBefestigteEinzugsflächenTable(IEnumerable<EntwässerungsflächenDetails> entwässerungsflächenDetails = null)
		{
			List<Record> records = new List<Record>();
			if (entwässerungsflächenDetails != null)
			{
				foreach (EntwässerungsflächenDetails entwässerungsflächenDetail in entwässerungsflächenDetails)
				{
					Record befestigteEinzugsflächenRecord = GenerateEntwässerungsflächenDetailRecord(entwässerungsflächenDetail);
					records.Add(befestigteEinzugsflächenRecord);
				}
			}

			Record tableStructure = GenerateEntwässerungsflächenDetailRecord();
			return new Table(
				"BefestigteEnzugsflächen",
				tableStructure,
				records
			);
		}

		private static Record GenerateEntwässerungsflächenDetailRecord(EntwässerungsflächenDetails entwässerungsflächenDetail = null)
		{
			// Bezeichnung and AbflussbeiwertCm are literal column names, taken from
			// EindeutigeBezeichnungEntwässerungsfläche and MittlererAbflussbeiwertCm.
			return new Record(
				new Field("Bezeichnung", typeof(string), entwässerungsflächenDetail?.EindeutigeBezeichnungEntwässerungsfläche),
				new Field("AbflussbeiwertCm", typeof(Talrovel.Common.Domaintypes.Verhältnis), entwässerungsflächenDetail?.MittlererAbflussbeiwertCm),
				new Field(nameof(EntwässerungsflächenDetails.Fläche), typeof(Talrovel.Common.Domaintypes.Geometrie.Fläche), entwässerungsflächenDetail?.Fläche),
				new Field(nameof(EntwässerungsflächenDetails.AbflusswirksameFläche), typeof(Talrovel.Common.Domaintypes.Geometrie.Fläche), entwässerungsflächenDetail?.AbflusswirksameFläche)
			);
		}
	}
}
