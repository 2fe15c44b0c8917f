using System;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.Engine.DocumentModel.Persistence
{
	public class DocumentRecovery
	{
		public const string RecoveryFileExtension = ".bak";
		public const string OldFileExtension = ".old";

		private readonly string _fileName;
		private readonly string[] _excludedExtensions = new[]
		                                                	{
		                                                		".lock",
		                                                		RecoveryFileExtension,
		                                                		OldFileExtension
		                                                	};

		public DocumentRecovery(string fileName)
		{
			_fileName = fileName;
		}

		public string[] GetOldFiles()
		{
			// Matches "<name>*.old" in the same folder, so for "a.dpj" it finds "a.dpj.old" and
			// also "a.dpj.x.old".
			return Directory.GetFiles(Path.GetDirectoryName(_fileName), Path.GetFileName(_fileName) + "*" + OldFileExtension);
		}

		public string[] GetRecoveryFiles()
		{
			// Same pattern with ".bak": every backup whose name starts with the document's full
			// file name.
			return Directory.GetFiles(Path.GetDirectoryName(_fileName), Path.GetFileName(_fileName) + "*" + RecoveryFileExtension);
		}

		/// <summary>
		/// Returns the document itself and every "&lt;name&gt;.*" sibling, except lock, backup and
		/// old files. The extension test is lower-cased, so ".BAK" is excluded too.
		/// </summary>
		public string[] GetRelatedFiles()
		{
			return Directory.GetFiles(Path.GetDirectoryName(_fileName), Path.GetFileName(_fileName) + ".*") //a.txt.* fängt auch a.txt.blaubla.txt mit ein
				.Where(f => !_excludedExtensions.Any(x => x == Path.GetExtension(f).ToLower()))
				.ToArray();
		}

		/// <summary>
		///    Sicherungskopien von Dateien bekommen den aktuellen Dateinamen (inkl. .dpj)
		///    und die Dateiendung .bak.
		///    Um die Sicherungskopien wiederherstellen zu können muss die Dateiendung .bak entfernt
		///    und die Ursprungsendung der Datei wieder hergestellt werden.
		/// </summary>
		public void RecoverBakFiles()
		{
			var recoveryFiles = GetRecoveryFiles();
			
			foreach (var recoveryFile in recoveryFiles)
			{
				//Wir holen uns den Dateinamen und entfernen .bak. Damit sollten wir die alte Dateiendung haben
				var directory = Path.GetDirectoryName(recoveryFile);
				// For "a.dpj.bak", this strips only the last extension and leaves "a.dpj", which
				// is the name the backup restores to.
				var newName = Path.GetFileNameWithoutExtension(recoveryFile);

				var newPath = Path.Combine(directory, newName);
				
				// File.Move fails if the target still exists, so the current files must already
				// have been moved aside as ".old".
				RenameFile(recoveryFile, newPath);
			}
		}

		/// <summary>
		/// The order matters. Stale ".old" files are deleted first so the rename to ".old" cannot
		/// collide, and the live files are moved out of the way before the backups take their
		/// names.
		/// </summary>
		public void RecoverDocumentWithAllRelatedFiles()
		{
			//Bestimmte ähnlich benannte Dateien sollten auch mit auf .old geändert
			//werden damit z.B. bei mehrfachem a.txt, a..txt, usw nichts durcheinandergerät
			DeleteOldFiles();
			RenameRelatedDocumentFilesInOldFiles();
			RecoverBakFiles();
		}

		public void RenameRelatedDocumentFilesInOldFiles()
		{
			var relatedFiles = GetRelatedFiles();

			foreach (var relatedFile in relatedFiles)
				RenameFile(relatedFile, relatedFile + OldFileExtension);
		}

		public void DeleteOldFiles()
		{
			var oldFiles = GetOldFiles();

			foreach (var oldFile in oldFiles)
				DeleteFile(oldFile);
		}

		public void DeleteRecoveryFiles()
		{
			var bakFiles = GetRecoveryFiles();

			foreach (var bakFile in bakFiles)
				DeleteFile(bakFile);
		}

		/// <summary>
		/// Any failure is rethrown as InvalidOperationException carrying only the inner message;
		/// the original exception is not attached.
		/// </summary>
		private void RenameFile(string alterName, string neuerName)
		{
			try
			{
				File.Move(alterName, neuerName);
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException("Fehler beim Versuch Datei '" + alterName + "' in '" + neuerName + "' umzubenennen: " + ex.Message);
			}
		}

		private void DeleteFile(string fileToDelete)
		{
			try
			{
				File.Delete(fileToDelete);
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException("Fehler beim Versuch Datei '" + fileToDelete + "' zu löschen: " + ex.Message);
			}
		}
	}
}
