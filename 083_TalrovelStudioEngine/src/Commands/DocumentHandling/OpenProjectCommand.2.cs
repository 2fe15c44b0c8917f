/*
 * Opens a project file. CanExecute allows the command only while TrueIfProjectClosed holds, and
 * GetUserInput asks for a file through a dialog unless FileName was set in advance, cancelling if
 * none is chosen. ExecuteNonInteractive first runs CloseProject through the CommandInterpreter and
 * then passes the file to Project.Open. GetFileName builds the dialog filter from import filters
 * whose metadata says they can open projects.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;

using Talrovel.Studio.Engine.Commands;

using Talrovel.Studio.Engine.Documents;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.CommandModel.Adapter;
using Talrovel.Studio.Services;
using Talrovel.Studio.Engine.Services.Logging;
using Talrovel.Studio.Engine.Infos;
using Talrovel.Studio.Engine.Services.Service.Base;

namespace Talrovel.Studio.Engine.Commands.DocumentHandling
{
	[CommandRegistration("OpenProject", new Type[] { })]
	public class OpenProjectCommand : CommandModel.StudioCommand
	{
		#region Properties

		public string FileName { get; set; }

		#endregion Properties

		#region Constructor

		public OpenProjectCommand(IProjectServices projectServices, DocumentTypeProviderRegistry documentTypeProvider, IApplicationInfo applicationInfo, IUnityContainer unityContainer)
		{
            Log?.Debug("Constructing " + this);
		}

		#endregion Constructor

		#region Methods

		public override bool CanExecute(object parameter)
		{
			return TrueIfProjectClosed;
		}

		public override void GetUserInput(ref bool cancel)
		{
			WaitSemaphore.Set();			// As this command is started directly and not via CommandInterpreter, we relinquish the wait semaphore manually!

			// A preset FileName, for example one supplied by a caller, skips the dialog.
			if (FileName == null) FileName = GetFileName();
			// Covers the dialog returning null when no file is chosen, so the command is marked
			// canceled.
			if (FileName == null) cancel = true;
		}

		public override void ExecuteNonInteractive()
		{
			// Closes the current project before opening the new one.
			CommandInterpreter.Execute("CloseProject");
			if (FileName != null)
				// Initialize the new Project:
				Project.Open(FileName);

		}

		// Filter entries are description|pattern pairs. With one import "Text" for ".txt" the
		// result is "Projects|*" + ProjectFileExtension + "|Text|*.txt|All Files|*.*", and with no
		// matching imports the middle pair is dropped. Cast<ImportFilter> throws
		// InvalidCastException if any import's metadata is of another type.
		protected string GetFileName()
		{
			// Determine supported Formats from metadata in Export Services metadata
			var formats = UiServices.ExportAndImportServices.AvailableImports
											.Select(e => e.Metadata)
											.Cast<ImportFilter>()
											.Where(e => e.CanOpenProject)
											.Select(e => e.FileTypeName + "|*" + e.FileNameExtension);

			string supportedFormats = string.Join("|", formats);
			string dialogFilter = "Projects|*" + StudioCommand.ProjectFileExtension + (supportedFormats.Length > 0 ? "|" + supportedFormats : string.Empty) + "|All Files|*.*";

            return UiServices.UiDialogService.GetExistingFileFromUser(title: "Open Project", filter: dialogFilter, forceSingleFile: true);
		}
		#endregion Methods

	}
}
