/*
 * Starts a booter assembly found through an autoload list next to this executable. The program's
 * own directory is used as the installation path, and its Support\autoload.rx file is scanned for
 * the loader DLL entry. The folder of that entry must also hold the booter DLL, which is loaded by
 * reflection. Its Run method is then invoked with an executable path and arguments taken from the
 * app settings. A missing directory, file or entry is reported in a warning box and ends the
 * launch.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace SelveRio
{
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			StartStudioPro();
		}

		private static void StartStudioPro()
		{
			var installationPath = GetBricscadInstallationPath();
			if (!Directory.Exists(installationPath))
			{
				MessageBox.Show($"Verzeichnis nicht gefunden:\n'{installationPath}'", "StudioPro", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			string dpniPath;
			string autoloadFile = Path.Combine(installationPath, @"Support\autoload.rx");
			if (File.Exists(autoloadFile))
			{
				dpniPath = ExtractDpniPathFromAutoload(autoloadFile);
			}
			else
			{
				MessageBox.Show($"Datei nicht gefunden:\n'{autoloadFile}'", "StudioPro", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			// A null result means that no uncommented line named the loader DLL.
			if (dpniPath == null)
			{
				MessageBox.Show($"Eintrag nicht gefunden in:\n'{autoloadFile}'", "StudioPro", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			var assemblyFile = Path.Combine(dpniPath, @"Talrovel.StudioPro.Booter.dll");
			if (!File.Exists(assemblyFile))
			{
				MessageBox.Show($"Datei nicht gefunden:\n'{assemblyFile}'", "StudioPro", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}

			var assembly = Assembly.LoadFrom(assemblyFile);
			var studioProBooterClass = assembly.GetType("Talrovel.StudioPro.Booter.StudioProBooter");

			var runMethod = studioProBooterClass.GetMethod("Run");
			if (runMethod == null)
			{
				throw new Exception("Fehler beim Versuch StudioPro zu starten: die Methode 'Run' existiert nicht.");
			}

			// Activator.CreateInstance needs a public parameterless constructor on the booter
			// type.
			var booter = Activator.CreateInstance(studioProBooterClass);
			var bricsCadExePath = GetBricscadExePath();
			var bricsCadExeArgs = ConfigurationManager.AppSettings["Arguments"];

			try
			{
				// Run must accept two arguments in this order. Only exceptions raised here are
				// caught, and they arrive wrapped by reflection, so the full text is shown.
				runMethod.Invoke(booter, new object[] { bricsCadExePath, bricsCadExeArgs });
			}
			catch (Exception e)
			{
				MessageBox.Show($"Unerwarteter Fehler:\n{e}", "StudioPro", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}

		private static string GetBricscadExePath()
		{
			var bricsCadExeName = ConfigurationManager.AppSettings["FileName"];
			// FileName is resolved against the program's own directory, not the working directory.
			return Path.Combine(GetBricscadInstallationPath(), bricsCadExeName);
		}

		private static string GetBricscadInstallationPath()
		{
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		private static string ExtractDpniPathFromAutoload(string autoLoadFile)
		{
			var lines = File.ReadAllLines(autoLoadFile);
			foreach (var rawLine in lines)
			{
				var line = rawLine.Trim();
				if (line.Length <= 0 || (line.First() == ';'))
				{
					continue;
				}

				var index = line.IndexOf(@"\Talrovel.Dpni.BricsCadLoader.dll", StringComparison.InvariantCultureIgnoreCase);
				// Requiring index > 0 rejects a match at position 0, where no folder precedes the
				// file name. For 'C:\Tools' followed by the loader DLL name, the index is 8, so
				// Substring(0, 9) returns 'C:\Tools\' including the trailing backslash.
				if (index > 0)
				{
					return line.Substring(0, (index + 1));
				}
			}

			return null;
		}
	}
}
