/*
 * Loads a .dpj project into a Project. It parses the file through ProjectFile, sets the project
 * path, then walks the item tree to create folders and documents. Before each document is created,
 * a leftover .bak backup is handled: if it is newer than the document the user may restore it,
 * otherwise the backups are deleted. Any failure is rewrapped as a user-facing error that names
 * the project file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Talrovel.Common.Exceptions;

namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class ProjectImportFilter : ImportFilter
	{
		public override void LoadDocument(DocumentBase document, string fileName)
		{
			try
			{
				var project = document as Project;
				// Version mismatches and items outside the project folder throw here and end up in
				// the catch below.
				project.RootProjectItem = ProjectFile.CreateProjectFile(SupportedFileVersion, fileName);
				project.ProjectPath = project.RootProjectItem.DirectoryName;

				CreateChildDocuments(project.ProjectFolder, project.RootProjectItem);
			}
			catch (Exception e)
			{
				throw new InvalidUserOperationException(string.Format("Das Projekt '{0}' konnte nicht geladen werden. Bitte prüfen Sie die Ordnerstruktur.\n\n(Fehlermeldung: {1})", fileName, e.Message), e, false);
			}
		}

		public ProjectImportFilter()
			:base(".dpj", string.Format("Talrovel Projekt (*{0})|*{0}", ".dpj"))
		{
		}

		private void CreateChildDocuments(DocumentFolder folder, ProjectItem projectItem)
		{
			foreach (var item in projectItem.ChildItems)
			{
				try
				{
					if (item.Type == typeof(DocumentFolder).Name)
					{
						// Folders are added before recursing, so their documents are created
						// inside the new folder.
						var childFolder = folder.Documents.AddFolder(item.FullFileName);
						CreateChildDocuments(childFolder, item);
					}
					else
					{
						// For "C:\p\a.txt" this checks for "C:\p\a.txt.bak", and recovery runs
						// before the document is opened, so a restored file is the one that gets
						// loaded.
						if (File.Exists(item.FullFileName + DocumentRecovery.RecoveryFileExtension))
							ProcessRecoveryFile(item.FullFileName);
						
						folder.Documents.CreateAndInitializeDocument(item.FullFileName, -1);
					}
				}
				catch(Exception ex)
				{
					throw new InvalidFileOperationException(string.Format("Fehler beim öffnen des Dokuments '{0}'.", item.FullFileName), ex);
				}
			}
		}

		private void ProcessRecoveryFile(string fileName)
		{
			var bakFileZeit = File.GetLastWriteTime(fileName + DocumentRecovery.RecoveryFileExtension);
			var documentRecovery = new DocumentRecovery(fileName);

			// A backup counts only if the document exists and the backup's last write time is
			// strictly later. In every other case the backups are deleted without asking.
			if (File.Exists(fileName) && bakFileZeit.CompareTo(File.GetLastWriteTime(fileName)) > 0)
			{
				// Yes restores the backup, No deletes it, and Cancel leaves the backup files
				// untouched while the document still opens as it is.
				switch (MessageBox.Show(string.Format("Von dem Dokument '{0}' existiert eine aktuellere, automatisch erstellte Sicherungskopie (Stand {1:g}). Möchten Sie das Dokument aus der Sicherungskopie wiederherstellen?",
					Path.GetFileName(fileName), bakFileZeit), "Automatische Wiederherstellung", MessageBoxButtons.YesNoCancel))
				{
					case DialogResult.Yes:
						documentRecovery.RecoverDocumentWithAllRelatedFiles();
						break;
					case DialogResult.No:
						documentRecovery.DeleteRecoveryFiles();
						break;
				}
			}
			else
				documentRecovery.DeleteRecoveryFiles();

		}
	}
}
