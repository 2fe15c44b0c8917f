/*
 * Decides on and runs a parts-list update for a trade's document. GetCalculateAndSaveAction reads
 * the project state, whether a parts-list file exists and whether the document is modified.
 * StücklistenUpdateLogic turns these into an action type, which a StücklistenActionInterpreter
 * puts to the user in a Yes/No/Cancel box. Any chosen calculation or save is only deferred there
 * and then awaited by TryCalculateAndSaveAsync.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Common.Partslist.Services;
using Talrovel.Core.Partslist.UI.Services;

namespace Talrovel.Core.Calculation.Ui.Services
{
	internal class PartsListUpdater
	{
		private readonly IDpniTradeItem _trade;
		private readonly ICalculationDocument _calculationDocument;

		private IDpni Dpni => _trade.Dpni;

		public PartsListUpdater(IDpniTradeItem trade, ICalculationDocument calculationDocument)
		{
			_trade = trade;
			_calculationDocument = calculationDocument;
		}

		public async Task<bool> TryCalculateAndSaveAsync(
			string documentFileName,
			Func<bool> isDocumentModifiedFunc,
			Func<Task<bool>> saveDocumentFunc,
			GetStücklistenSourceDocuments getStücklistenSourceDocuments)
		{
			// False here covers both a cancelled dialog and a No answer when no material files
			// were found, so nothing is executed.
			if (!GetCalculateAndSaveAction(
				documentFileName,
				isDocumentModifiedFunc,
				saveDocumentFunc,
				getStücklistenSourceDocuments,
				out var asyncActionToExecute))
			{
				return false;
				// Der Anwender hat Speichern abgebrochen.
			}
			// A null action means the user answered No and material files exist, which counts as
			// success.
			if (asyncActionToExecute is null)
				return true;
			return await asyncActionToExecute();
		}

		private bool GetCalculateAndSaveAction(
			string documentFileName,
			Func<bool> isDocumentModifiedFunc,
			Func<Task<bool>> saveDocumentFunc,
			GetStücklistenSourceDocuments getStücklistenSourceDocuments,
			out Func<Task<bool>> asyncActionToExecute)
		{
			var firstStep = false;
			asyncActionToExecute = null;
			// Only ProjectState.Calculated counts as reported finished.
			var istFertiggemeldet = Dpni.ProjectState == ProjectState.Calculated;
			var einStücklistenBlattExistiert = ExistsPartsListFile(documentFileName);
			var dokumentGeändert = isDocumentModifiedFunc();
			var actionType = StücklistenUpdateLogic.UpdateDokumentStückliste(
				istFertiggemeldet,
				dokumentGeändert,
				einStücklistenBlattExistiert);

			// TryCalculate and saveDocumentFunc are only handed over here; they run later inside
			// ExecuteAsync.
			var actionInterpreter = new StücklistenActionInterpreter(
				msg => StücklistenActionInterpreter.MapDialogResult(MessageBox.Show(msg, "Materialauszug", MessageBoxButton.YesNoCancel)),
				TryCalculate,
				saveDocumentFunc);

			var interpretationResult = actionInterpreter.Ask(actionType);
			if (interpretationResult == StücklistenActionInterpreter.Result.Cancel)
				return false;

			if (interpretationResult != StücklistenActionInterpreter.Result.No)
			{
				firstStep = true;
				// Wrapped in a lambda because this method returns the action through an out
				// parameter, which an async method cannot have.
				asyncActionToExecute = () => actionInterpreter.ExecuteAsync(actionType);
			}

			if (!firstStep)
			{
				// After a No, the document's folder is searched for parts-list files, with the
				// source-document callback used per path.
				var materialFiles = MaterialFilesGetter.GetStücklistenFiles(
					System.IO.Path.GetDirectoryName(documentFileName),
					p => getStücklistenSourceDocuments(p));
				if (!materialFiles.Any())
				{
					MessageBox.Show(
						"Bitte berechnen und speichern Sie zunächst alle Zeichnungen, die im Materialauszug erscheinen sollen.",
						"Achtung",
						MessageBoxButton.OK, 
						MessageBoxImage.Hand);
					return false;
				}
			}
			return true;
		}

		private bool ExistsPartsListFile(string documentFileName)
		{
			// The parts-list file name is derived from the document name and the trade's
			// GewerkPrefix.
			var partslistFileName = StücklistenPersistor.BerechneStücklistenDateiName(
				documentFileName,
				Dpni.GewerkPrefix,
				false);
			return System.IO.File.Exists(partslistFileName);
		}

		private async Task<bool> TryCalculate()
		{
			var calculationController = new CalculationController(
				_trade,
				_calculationDocument,
				TalrovelControlPanel.CalculationControllerEventsInvoker);
			return await calculationController.CaptureAndCalculateIfNecessary();
		}
	}
}
