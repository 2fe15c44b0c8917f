/*
 * Rewrites an INI file in place so that only the chosen sections remain. The constructor checks
 * that the file exists and stores its path. Clean reads every line and walks them with a flag that
 * each section header sets, then writes back only the kept headers and the lines that follow them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.Heizlast.Config
{
    public class IniCleaner
    {
        private readonly string _filePath;

        public IniCleaner(string filePath)
        {
            if (!File.Exists(filePath))
                throw new FileNotFoundException("INI-Datei wurde nicht gefunden.", filePath);

            _filePath = filePath;
        }

        public void Clean(IEnumerable<string> sectionsToKeep)
        {
            var keepSet = new HashSet<string>(sectionsToKeep, System.StringComparer.OrdinalIgnoreCase);
            var lines = File.ReadAllLines(_filePath);
            var cleanedLines = new List<string>();

            // The flag starts false, so any lines before the first header (for example leading
            // comments or keys) are dropped.
            bool keepCurrentSection = false;

            foreach (var line in lines)
            {
                var trimmed = line.Trim();

                // Headers are found after trimming, and names are compared case-insensitively, so
                // "[Main]" is kept when "main" is requested; spaces inside the brackets stay part
                // of the name.
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    var sectionName = trimmed.Substring(1, trimmed.Length - 2);
                    keepCurrentSection = keepSet.Contains(sectionName);

                    if (keepCurrentSection)
                        cleanedLines.Add(line);
                }
                else if (keepCurrentSection)
                {
                    cleanedLines.Add(line);
                }
            }

            // The whole file is overwritten with the kept lines.
            File.WriteAllLines(_filePath, cleanedLines);
        }
    }
}
