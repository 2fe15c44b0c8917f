/*
 * Turns sequences or arrays of rain-event, shaft, storage-space and single-proof items into
 * report-model tables, one table per item kind. Each table method walks its input and builds one
 * Record per item through a matching record builder. It then calls that same builder with null to
 * get a structure record whose fields carry names and types but null values. Because both come
 * from one builder, the column layout of the structure record and of every data row always agree.
 * A null input gives a table with the structure record and an empty record list rather than an
 * exception.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators
{
	public static class RegenEreignisTableGenerator
	{
		/// <summary>
		/// Accepts any sequence; it is enumerated once, and the row order follows the order it
		/// yields.
		/// </summary>
		public static Table GenerateRegenEreignisTable(IEnumerable<RegenereignisItem> regenereignisItems)
		{
			List<Record> records = new List<Record>();
			if (regenereignisItems != null)
			{
				foreach (RegenereignisItem regenereignisItem in regenereignisItems)
				{
					Record regenrückhalteraumRecord = GetRegenEreignisRecord(regenereignisItem);
					records.Add(regenrückhalteraumRecord);
				}
			}

			// The structure record does not depend on the loop; passing null makes every ?. in the
			// builder yield null, so only the field names and types remain.
			Record tableStructure = GetRegenEreignisRecord(null);

			return new Table("Regenereignis", tableStructure, records);
		}

		/// <summary>
		/// Field order here fixes the column order for both the structure record and the data rows,
		/// so adding or reordering a field changes both together.
		/// </summary>
		private static Record GetRegenEreignisRecord(RegenereignisItem regenereignisItem)
		{
			// The last field is named by the literal "RegenwasserMenge", which differs in case
			// from the property Regenwassermenge, so renaming that property will not rename this
			// column.
			return new Record(
				new Field(nameof(RegenereignisItem.Bezeichnung), typeof(string), regenereignisItem?.Bezeichnung),
				new Field(nameof(RegenereignisItem.RegendauerInMinuten), typeof(int), regenereignisItem?.RegendauerInMinuten),
				new Field(nameof(RegenereignisItem.Regenspende), typeof(double), regenereignisItem?.Regenspende),
				new Field(nameof(RegenereignisItem.Regenabfluss), typeof(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom), regenereignisItem?.Regenabfluss),
				new Field("RegenwasserMenge", typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), regenereignisItem?.Regenwassermenge)
			);
		}

		/// <summary>
		/// Follows the same pattern as the rain-event table but takes an array; the record builder
		/// is public, so callers can build single shaft rows with the same layout.
		/// </summary>
		public static Table GenerateSchächteTable(SchachtItem[] schächte)
		{
			List<Record> records = new List<Record>();
			if (schächte != null)
			{
				foreach (SchachtItem schacht in schächte)
				{
					Record schachtRecord = GenerateSchachtRecord(schacht);
					records.Add(schachtRecord);
				}
			}

			Record tableStructure = GenerateSchachtRecord(null);
			return new Table("Schächte", tableStructure, records);
		}

		public static Record GenerateSchachtRecord(SchachtItem schacht)
		{
			return new Record(
				new Field(nameof(SchachtItem.Bezeichnung), typeof(string), schacht?.Bezeichnung),
				new Field(nameof(SchachtItem.Volumen), typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), schacht?.Volumen),
				new Field(nameof(SchachtItem.Höhe), typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), schacht?.Höhe),
				new Field(nameof(SchachtItem.Durchmesser), typeof(Talrovel.Common.Domaintypes.Geometrie.Durchmesser), schacht?.Durchmesser)
			);
		}

		public static Table GenerateStauräumeTable(StauraumItem[] stauräume)
		{
			List<Record> records = new List<Record>();
			if (stauräume != null)
			{
				foreach (StauraumItem stauraum in stauräume)
				{
					Record stauraumRecord = GenerateStauraumRecord(stauraum);
					records.Add(stauraumRecord);
				}
			}
			Record tableStructure = GenerateStauraumRecord(null);

			return new Table("Stauräume", tableStructure, records);
		}
		/// <summary>
		/// The Füllungsgrad column takes its value from EffektiverFüllungsGrad, so its name is
		/// fixed by a literal rather than by nameof and must be kept in step by hand.
		/// </summary>
		internal static Record GenerateStauraumRecord(StauraumItem stauraum)
		{
			return new Record(
				new Field(nameof(StauraumItem.Bezeichnung), typeof(string), stauraum?.Bezeichnung),
				new Field(nameof(StauraumItem.Nennweite), typeof(int), stauraum?.Nennweite),
				new Field(nameof(StauraumItem.Länge), typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), stauraum?.Länge),
				new Field(nameof(StauraumItem.Volumen), typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), stauraum?.Volumen),
				new Field("Füllungsgrad", typeof(Talrovel.Common.Domaintypes.Verhältnis), stauraum?.EffektiverFüllungsGrad),
				new Field(nameof(StauraumItem.FüllungsVolumen), typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), stauraum?.FüllungsVolumen),
				new Field(nameof(StauraumItem.Stauraum), typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), stauraum?.Stauraum)
			);
		}

		public static Table GenerateEinzelNachweisSchadlosÜberflutbareFlächenTable(EinzelnachweisItem[] einzelnachweise)
		{
			List<Record> records = new List<Record>();
			if (einzelnachweise != null)
			{
				foreach (EinzelnachweisItem einzelnachweis in einzelnachweise)
				{
					Record einzelnachweisRecord = GenerateEinzelNachweisSchadlosÜberflutbareFlächeRecord(einzelnachweis);
					records.Add(einzelnachweisRecord);
				}
			}

			Record tableStructure = GenerateEinzelNachweisSchadlosÜberflutbareFlächeRecord(null);
			return new Table("EinzelNachweisSchadlosÜberflutbareFlächen", tableStructure, records);
		}

		public static Record GenerateEinzelNachweisSchadlosÜberflutbareFlächeRecord(EinzelnachweisItem einzelnachweis)
		{
			// The Lrück, Vrück and Hü columns are named with nameof, so renaming those properties
			// also renames the columns.
			return new Record(
				new Field(nameof(EinzelnachweisItem.Bezeichnung), typeof(string), einzelnachweis?.Bezeichnung),
				new Field(nameof(EinzelnachweisItem.Fläche), typeof(Talrovel.Common.Domaintypes.Geometrie.Fläche), einzelnachweis?.Fläche),
				new Field(nameof(EinzelnachweisItem.Gefälle), typeof(Talrovel.Common.Domaintypes.Verhältnis), einzelnachweis?.Gefälle),
				new Field(nameof(EinzelnachweisItem.Lrück), typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), einzelnachweis?.Lrück),
				new Field(nameof(EinzelnachweisItem.Vrück), typeof(Talrovel.Common.Domaintypes.Geometrie.Volumen), einzelnachweis?.Vrück),
				new Field(nameof(EinzelnachweisItem.Hü), typeof(Talrovel.Common.Domaintypes.Geometrie.Länge), einzelnachweis?.Hü)
			);
		}
	}
}
