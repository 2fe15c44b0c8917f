/*
 * Parses the command line, finds the data folder and calls PdfOrCsvCreator once per selected
 * version. An internal build is recognised by both derivative-specific manufacturer filter files
 * in the data folder; only there are /k, /n and /n-k honoured, while other builds report the
 * version given by the installation info. Invalid switches print the usage text and return -1;
 * failures during report creation are printed and rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Installation;
using Talrovel.Core.Material.Implementation;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Produktdaten.Reporting.Services;

namespace Talrovel.Core.Produktdaten.Reporting.ProduktdatenReport
{
	class Program
	{
		/// <summary>
		/// Liefert den vollständigen Pfad der ProgramData-Katalogdaten. Im Parameter <paramref name="args"/> kann ein
		/// modifizierter ProgramData-Pfad angegeben werden.
		/// </summary>
		static string ComputeProgramDataPath(string[] args)
		{
			// Ist der optionale Argument-Schalter /datapath vorhanden
			var datapathItem = args.FirstOrDefault(a => a.ToLower().StartsWith("/datapath"));
			// Matched by case-insensitive prefix; only the first such argument counts.
			if (datapathItem != null)
			{
				// '=' takes precedence; ':' is searched only when there is no '='. Example:
				// "/datapath:D:\Data" has no '=', so the ':' at index 9 splits it and "D:\Data" is
				// returned.
				var index = datapathItem.IndexOf('=');
				if (index < 0)
				{
					index = datapathItem.IndexOf(':');
				}

				// Without a separator the switch is ignored and the default lookup applies; a
				// named but missing folder throws instead.
				if (index > 0)
				{
					var dataPath = datapathItem.Substring(index + 1);
					if (!Directory.Exists(dataPath))
					{
						throw new ArgumentException("Das Daten-Verzeichnis '" + dataPath + "' existiert nicht.");
					}

					return dataPath;
				}
			}

			return GetProgramDataPath();
		}


		public static string GetProgramDataPath()
		{
			// Falls vorhanden, hat InstallationInfo Priorität.
			// Dadurch warden auch Dev Versionen einer Installation zugeordnet.
			string directory;
			var info = InstallationInfo.GetDefaultInstance(true);
			if (info != null)
			{
				// The installation-specific folder is used only if it already exists.
				directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Talrovel", info.Installation.Id);
				if (Directory.Exists(directory))
				{
					return directory;
				}
			}

			var workingSubDirectory = "ProgramData";
			directory = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).Location);
			// Walks up from the assembly folder until a ProgramData subfolder appears; reaching
			// the root without one throws.
			while (!Directory.Exists(Path.Combine(directory, workingSubDirectory)))
			{
				var parent = Directory.GetParent(directory);
				if (parent == null)
				{
					throw new DirectoryNotFoundException("Das Verzeichnis '" + workingSubDirectory + "' wurde nicht gefunden.");
				}

				directory = parent.FullName;
			}

			return Path.GetFullPath(Path.Combine(directory, workingSubDirectory));
		}

		private static void OutputUsage(bool istInterneVersion)
		{
			const string githubVersionFlags = "/k       : Ausgabe der Produkte der Studio K Version.\n" +
			                                  "/n       : Ausgabe der Produkte der Studio N Version.\n" +
			                                  "/n-k     : Ausgabe der Produkte, die exklusiv in der N Version enthalten sind.\n" +
			                                  "/vl      : Produkte werden gelistet, selbst wenn die Daten unvollständig sind.\n" +
			                                  "/vt      : Wenn ein Produkt mit unvollständigen Daten gefunden wird, bricht die Ausgabe ab.\n" +
			                                  "           Default: Ist weder /vl noch /vt angegeben, werden Produkte mit unvollständigen Daten unterdrückt.\n";


			var usageInfoText = "\nUsage:" +
			                    "\n" +
			                    "/pdf     : Ausgabe in PDF Datei (Report) in ProgramData-Unterordner.\n" +
			                    "/csv     : Ausgabe in CSV Datei in ProgramData-Unterordner.\n" +
			                    "/hersteller=\"telviro;pellelio\" : erzeugt separate Dateien für jeden der angegebenen Hersteller.\n" + 
			                    (istInterneVersion ? githubVersionFlags : string.Empty) + // Heikle Flags ausblenden, wenn das extern erzeugte Produktdatenblatt-Programm aufgerufen wird. Sonst verwirren sie.
			                    "/datapath=\"...\" : Für Talrovel interne Zwecke.\n" +
			                    "/?       : Dieses Flag oder keine Argumente: zeigt diese Hilfe an.\n";
			Console.WriteLine(usageInfoText);
			Console.WriteLine("Weiter mit beliebiger Taste...");
			Console.ReadKey();
		}

		[STAThread]
		static int Main(string[] args)
		{
			// Computed before the help check, so a /datapath naming a missing folder throws even
			// when only help is asked for.
			var dataPath = ComputeProgramDataPath(args);
			var istInterneVersion = File.Exists(Path.Combine(dataPath, "HerstellerAuswahl_Telviro.herstellerfilter_x"))
			                        && File.Exists(Path.Combine(dataPath, "HerstellerAuswahl_Neutral.herstellerfilter_x"));

			// An argument containing "/?" anywhere shows help, even alongside other switches.
			if (args.Length == 0 || args.Any(a => a.Contains("/?")))
			{
				OutputUsage(istInterneVersion);
				return 0;
			}

			string[] aufzuzählendeHersteller;
			try
			{
				aufzuzählendeHersteller = GetAufzuzählendeHersteller(args).ToArray();
			}
			catch (ArgumentException e)
			{
				Console.WriteLine(e.Message);
				OutputUsage(istInterneVersion);
				return -1;
			}


			// Studio Version
			var kem = args.Any(a => a.ToLower().Equals("/k"));
			var den = args.Any(a => a.ToLower().Equals("/n"));
			var dennMinusK = args.Any(a => a.ToLower().Equals("/n-k"));
			// Outside the internal build the version switches are cleared and the installation's
			// license id chooses the derivative below.
			var actualStudio = !istInterneVersion;
			if (actualStudio)
			{
				kem = false;
				den = false;
				dennMinusK = false;
			}

			// Output
			var csv = args.Any(a => a.ToLower().Equals("/csv"));
			var pdf = args.Any(a => a.ToLower().Equals("/pdf"));

			// Produktvalidierungsmode
			ProductDataValidationMode productDataValidationMode = ProductDataValidationMode.UnterdrückeUnvollständigeProdukte;
			// /vl is checked first, so it wins when both /vl and /vt are given.
			if (args.Any(a => a.ToLower().Equals("/vl")))
			{
				productDataValidationMode = ProductDataValidationMode.UnvollständigeProdukteListen;
			}
			else if (args.Any(a => a.ToLower().Equals("/vt")))
			{
				productDataValidationMode = ProductDataValidationMode.BreakOnUnvollständigeProdukte;
			}


			int? maxOutput = null;
			var designMode = args.Any(a => a.ToLower().Equals("/des"));
			// Design mode sets MaxOutput to 100, drops any manufacturer list and forces PDF only,
			// which routes PdfOrCsvCreator to its design path.
			if (designMode)
			{
				maxOutput = 100;
				aufzuzählendeHersteller = new string[0]; 
				pdf = true;
				csv = false;
			}

			// Zeige an
			if (!actualStudio && !den && !kem && ! dennMinusK)
			{
				// Reached only in the internal build; design mode alone falls back to K, otherwise
				// a version switch is required.
				if (designMode)
				{
					kem = true;
				}
				else
				{
					Console.WriteLine("Mindestens einer der Schalter '/k', '/n' oder '/n-k' muss angegeben werden.");
					OutputUsage(true);
					return -1;
				}
			}
			
			// Ausgabeformat
			if (!csv && !pdf)
			{
				Console.WriteLine("Mindestens einer der Schalter '/csv' oder '/pdf' muss angegeben werden.");
				OutputUsage(istInterneVersion);
				return -1;
			}

			var materialRepository = new MaterialRepository(Path.Combine(dataPath, "Material"), string.Empty, AssortmentId.Default);

			try
			{
				// The blocks are independent, so "/k /n" writes both reports in that order; an
				// exception stops the later ones.
				if (kem)
				{
					PdfOrCsvCreator.OutputStudioVersion("kem", "STUDIO K (2020)", dataPath, csv, pdf, aufzuzählendeHersteller, materialRepository, materialRepository.ManufacturerRepository, maxOutput, productDataValidationMode);
				}

				if (den)
				{
					PdfOrCsvCreator.OutputStudioVersion("den", "STUDIO N (2020)", dataPath, csv, pdf, aufzuzählendeHersteller, materialRepository, materialRepository.ManufacturerRepository, maxOutput, productDataValidationMode);
				}

				if (dennMinusK)
				{
					PdfOrCsvCreator.OutputStudioNminusKVersion(dataPath, csv, pdf, aufzuzählendeHersteller, materialRepository, materialRepository.ManufacturerRepository, maxOutput, productDataValidationMode);
				}

				if (actualStudio)
				{
					var installationInfo = InstallationInfo.GetDefaultInstance(installationInfoRequired: true);
					// The lower-cased license id picks derivative and filter file, so ids other
					// than "kem" or "den" throw; the installation display name becomes the report
					// name.
					PdfOrCsvCreator.OutputStudioVersion(installationInfo.License.Id.ToLower(), installationInfo.Installation.DisplayName, dataPath, csv, pdf, aufzuzählendeHersteller, materialRepository, materialRepository.ManufacturerRepository, maxOutput, productDataValidationMode);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				// Rethrown after printing, so the process ends with an unhandled exception rather
				// than an exit code.
				throw;
			}

			return 0;
		}

		/// <summary>
		/// Liefert die im Studio aufzuzählenden Hersteller. Die Einträge sind lower invariant.
		/// </summary>
		private static IEnumerable<string> GetAufzuzählendeHersteller(string[] args)
		{
			var aufzuzählendeHersteller = new List<string>();
			var aufzuzählendeHerstellerArg = args.FirstOrDefault(a => a.ToLower().StartsWith("/hersteller"));
			if (aufzuzählendeHerstellerArg != null)
			{
				var argSplit = aufzuzählendeHerstellerArg.Split('=', ':');
				// Splits on both '=' and ':', so exactly one separator is allowed. Example:
				// "/hersteller=a;B" gives "a" and "b", while "/hersteller=a:b" yields three parts
				// and throws.
				if (argSplit.Length != 2)
				{
					throw new ArgumentException("Ungültiges Argument: '" + aufzuzählendeHerstellerArg + "'");
				}

				// Empty entries such as in "a;;b" are kept and later produce an unrestricted
				// report.
				var argValue = argSplit.Last().Split(';').Select(s => s.ToLower());
				aufzuzählendeHersteller.AddRange(argValue);
			}

			return aufzuzählendeHersteller;
		}
	}
}
