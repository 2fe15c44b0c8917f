using System.IO;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Eine Layout-Datei, mit der ein Report gedruckt wird.
    /// </summary>
    public class ReportLayout
    {
        public ReportLayout(string layoutFileName, string relativPath)
        {
            LayoutFileName = layoutFileName;
            RelativPath = relativPath;
            ReportId = Path.GetDirectoryName(relativPath);
            LocalizedName = Path.GetFileNameWithoutExtension(layoutFileName);
        }

        /// <summary>Vollständiger Pfad der Layout-Datei.</summary>
        public string LayoutFileName { get; }

        /// <summary>Dateiname der Layout-Datei.</summary>
        public string LayoutFile => Path.GetFileName(LayoutFileName);

        /// <summary>Pfad der Layout-Datei relativ zum Layout-Verzeichnis.</summary>
        public string RelativPath { get; }

        /// <summary>Id des Reports (Verzeichnis des Layouts), zu dem das Layout gehört.</summary>
        public string ReportId { get; }

        /// <summary>Anzeigename des Layouts.</summary>
        public string LocalizedName { get; set; }

        public override string ToString()
        {
            return LocalizedName;
        }
    }
}
