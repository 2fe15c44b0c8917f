/*
 * Switches the process-wide working directory to the folder of the given file and restores the
 * previous directory when disposed.
 */
using System;
using System.IO;

namespace Talrovel.Printing.ListAndLabel.Services
{
	public class LlDirectoryManager : IDisposable
	{
		private readonly string _oldPath;

		public LlDirectoryManager(string lstPath)
		{
			_oldPath = Directory.GetCurrentDirectory();
			Directory.SetCurrentDirectory(Path.GetDirectoryName(lstPath));
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(_oldPath);
		}
	}
}
