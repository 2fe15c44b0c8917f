/*
 * Converts the rain-intensity entries from the options into a RegenspendenAusOptionen table, with
 * one record per entry plus a null-built structure record that shares the same layout.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators
{
	internal static class RegenspendenReportGenerator
	{
		internal static Table GenerateRegenspendenTable(RegenspendenInfo[] regenspendenInfos)
		{
			List<Record> records = new List<Record>();
			// A null array yields a table with no data records.
			if (regenspendenInfos != null)
			{
				foreach (RegenspendenInfo regenspendenInfo in regenspendenInfos)
				{
					Record record = GetRegenspendeRecord(regenspendenInfo);
					records.Add(record);
				}
			}

			Record tableStructure = GetRegenspendeRecord(null);

			return new Table("RegenspendenAusOptionen", tableStructure, records);
		}

		private static Record GetRegenspendeRecord(RegenspendenInfo regenspendenInfo)
		{
			// The label joins the duration and Jährlichkeit, so 15 and 2 give "R 15, 2"; with a
			// null entry both parts interpolate as empty, giving "R , ".
			string bezeichnung = $"R {regenspendenInfo?.RegendauerInMinuten}, {regenspendenInfo?.Jährlichkeit}";
			return new Record(
				new Field("Bezeichnung", typeof(string), bezeichnung),
				new Field("RegendauerInMinuten", typeof(int), regenspendenInfo?.RegendauerInMinuten),
				new Field("Regenspende", typeof(double), regenspendenInfo?.Regenspende),
				new Field("Jährlichkeit", typeof(int), regenspendenInfo?.Jährlichkeit)
			);
		}
	}
}
