using System.Globalization;
using System.IO;

namespace Talrovel.Common.IO
{
    /// <summary>
    /// Makes a name that is still free in a folder from a pattern whose "{0}" takes a number.
    /// </summary>
    public class FileNameGenerator
    {
        /// <summary>
        /// The pattern with "{0}" filled by the smallest number from 1 up for which no file or
        /// folder of that name stands in <paramref name="folder"/>.
        /// </summary>
        public string GenerateFileName(string pattern, string folder)
        {
            for (int number = 1; ; number++)
            {
                string fileName = string.Format(CultureInfo.InvariantCulture, pattern, number);
                string path = Path.Combine(folder ?? string.Empty, fileName);
                if (!File.Exists(path) && !Directory.Exists(path))
                    return fileName;
            }
        }
    }
}
