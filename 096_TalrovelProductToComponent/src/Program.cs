/*
 * Command-line entry point that loads the component library once per supported language, converts
 * each load to ComponentInfos with ComponentInfosGenerator and writes one XML file per language.
 * Main checks the arguments and maps outcomes to exit codes: 0 for success, 1 for too few
 * arguments, 2 for a missing library directory and 3 for any exception, which is printed to the
 * console.
 */
using Talrovel.Core.BauteilLibrary.Repositories;
using System;
using System.Globalization;
using System.IO;

namespace Talrovel.ProductToComponent
{
    class Program
    {
        static int Main(string[] args)
        {
            try
            {
                if (args.Length < 2)
                {
                    Console.WriteLine("Extrahiert Informationen über die Produkte von allen Bauteilen und speichert");
                    Console.WriteLine("diese in einer XML-Datei zur Verwendung im ComponentMapper-Webservice.");
                    Console.WriteLine("Usage: <Pfad von BauteilLibrary> <Pfad von XML-Datei.");
                    return 1;
                }

                var inputDir = args[0];
                if (!Directory.Exists(inputDir))
                {
                    Console.WriteLine("Das Verzeichnis '" + inputDir + "' existiert nicht.");
                    return 2;
                }

                ErzeugeXmlDatei(inputDir, args[1]);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return 3;
            }
        }

        private static void ErzeugeXmlDatei(string inputDir, string outputFileName)
        {
            // There are eleven locales, and each gets its own file named with the language code as
            // a prefix, so out/infos.xml becomes out/de-infos.xml, then out/en-infos.xml, and so
            // on.
            var locales = "de,en,cs,da,es,fr,it,nb,nl,pl,pt".Split(',');
            var dir = Path.GetDirectoryName(outputFileName);
            var file = Path.GetFileName(outputFileName);

            int count = 0;
            foreach (var language in locales)
            {
                count++;
                var name = language + "-" + file;
                var path = Path.Combine(dir, name);
                // Prints progress such as 1/11: erzeuge 'de-infos.xml' before each file is built.
                Console.WriteLine(string.Format("{0}/{1}: erzeuge '{2}'", count, locales.Length, name));
                // The repository is reloaded for every language, always with the id DE-N; only the
                // culture passed in changes between iterations.
                var bauteilLibrary = ComponentRepository.GetForPathAndId(inputDir, "DE-N", new CultureInfo(language));
                var generator = new ComponentInfosGenerator();
                var infos = generator.Create(bauteilLibrary);
                SaveComponentInfos(infos, path);
            }
        }

        public static void SaveComponentInfos(Talrovel.ComponentInfos.ComponentInfos infos, string filename)
        {
            string dir = Path.GetDirectoryName(filename);
            // An output name with no directory part gives an empty dir, so nothing is created and
            // the file is written relative to the working directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            // StreamWriter replaces any existing file of that name rather than appending to it.
            using (var sw = new StreamWriter(filename))
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ComponentInfos.ComponentInfos));
                serializer.Serialize(sw, infos);
            }
        }
    }
}
