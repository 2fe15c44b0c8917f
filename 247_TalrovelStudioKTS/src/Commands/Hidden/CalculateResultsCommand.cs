/*
 * Runs the variant calculation for the results grid. ExecuteNonInteractive has the service check
 * all variants against the grid's options and hands the results to the view model.
 * OnTerminatingCommand then checks whether anything matched. ErgebnisGridViewModel must be set
 * before the command runs, since both steps read it.
 */
using System.Linq;
using Talrovel.Common.UiServices.MessageBox;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Studio.KTS.ViewModels.WizardPages;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.KTS.Commands.Hidden
{
	[CommandRegistration("CalculateResults", Hidden = true)]
	public class CalculateResultsCommand : StudioCommand
	{
		readonly IMessageBox _messageBox;
		readonly KtsVariantenBerechnungsService _prüfService;

		public CalculateResultsCommand(KtsVariantenBerechnungsService prüfService
										, IMessageBox messageBox)
		{
			_prüfService = prüfService;
			_messageBox = messageBox;
			// The command runs asynchronously and shows a progress indicator while the calculation
			// is in progress.
			IsExecutedAsync = true;
			ShowProgressIndicator = true;
		}

		public ErgebnisGridViewModel ErgebnisGridViewModel { get; set; }

		public override bool CanExecute(object parameter)
		{
			return true;
		}

		public override void ExecuteNonInteractive()
		{
			// ToList evaluates the service's sequence once, so the later Any check reads a fixed
			// list instead of enumerating again.
			var berechnungsErgebinisse = _prüfService.PrüfeAlleVarianten(ErgebnisGridViewModel.BerechnungsOptionen).ToList();
			ErgebnisGridViewModel.BerechnungsErgebnisse = berechnungsErgebinisse;
			// The saved filter and combination are reapplied only after the new results are
			// assigned.
			ErgebnisGridViewModel.SelectSavedErgebnisFilterType();
			ErgebnisGridViewModel.SelectSavedCombinationIfAvailable();
			// Clearing the flag marks the current options as calculated.
			ErgebnisGridViewModel.BerechnungsoptionenModified = false;
		}

		
		public override void OnTerminatingCommand()
		{
			base.OnTerminatingCommand();
			// When no variant matched, the user is asked whether to switch to the last entry in
			// AvailableErgebnisFilters; answering No leaves the selection unchanged.
			if (!ErgebnisGridViewModel.BerechnungsErgebnisse.Any())
			{
				string message = "Mit den gegebenen Anforderungen konnte keine passende KTS Baugruppe ermittelt werden. Möchten Sie die nicht *NICHT* passenden Baugruppen anzeigen?";
				if (_messageBox.Show(message, "Vorgaben zu restriktiv", StudioMessageBoxButton.YesNo, StudioMessageBoxImage.Question, StudioMessageBoxResult.OK) == StudioMessageBoxResult.Yes)
				{
					ErgebnisGridViewModel.NameOfSelectedErgebnissFilterType = ErgebnisGridViewModel.AvailableErgebnisFilters.Last().Name;
				}
			}
		}
	}
}
