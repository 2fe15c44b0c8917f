/*
 * Checks before reporting that some simulation result has flushing results; otherwise it tells the
 * user in a message box and returns false.
 */
using System.Linq;
using System.Windows;
using Talrovel.Lorrivan.Simulation.Ui.Model;

namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators
{
	public static class ReportGeneratorExtensions
	{
		public static bool CheckForValidReportDatas(this ExtendedSimulationResult[] extendedSimulationResults)
		{
			var flushingResultEnumerable = extendedSimulationResults
				.Select(lorrivanResult => new
				{
					lorrivanResult,
					flushingResults = lorrivanResult.SimulationResult.FlushingResults
				})
				.Select(c => c.flushingResults.Any());

			// Both an empty array and one where every result has zero flushing results lead to the
			// message; the lazy query runs only here.
			if (!extendedSimulationResults.Any() || flushingResultEnumerable.All(fr => !fr))
			{
				MessageBox.Show("Es hat keine Simulation stattgefunden, daher liegen keine Daten für einen Report vor.", "Report",
					MessageBoxButton.OK, MessageBoxImage.Asterisk);
				return false;
			}

			return true;
		}
	}
}
