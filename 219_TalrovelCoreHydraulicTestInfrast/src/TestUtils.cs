/*
 * Finds the ProgramData folder by walking up from the executing assembly's directory and caches
 * its absolute path for later calls.
 */
using System;
using System.IO;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.TestInfrastructure
{
	public static class TestUtils
	{
		/// <summary>
		/// Set only after a successful search and never cleared.
		/// </summary>
		private static string _programDataFolder;

		public static string GetTalrovelDeveloperProgramDataFolder()
		{
			if (_programDataFolder != null)
			{
				return _programDataFolder;
			}

			string execDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// versuche ProgramData-Ordner ausgehend von aktuellem Ordner 20 Ordner nach oben zu finden
			int count = 0;
			// Appends ".." at most 20 times, so 21 directories are checked; Path.GetFullPath later
			// resolves these segments.
			while (!Directory.Exists(Path.Combine(execDir, "ProgramData")) && count < 20)
			{
				execDir = Path.Combine(execDir, "..");
				count++;
			}

			if (!Directory.Exists(Path.Combine(execDir, "ProgramData")))
			{
				throw new InvalidOperationException("ProgramData-Ordner-Pfad kann nicht bestimmt werden.");
			}

			var dir = Path.Combine(execDir, "ProgramData");
			_programDataFolder = Path.GetFullPath(dir);
			return _programDataFolder;
		}
	}
}
