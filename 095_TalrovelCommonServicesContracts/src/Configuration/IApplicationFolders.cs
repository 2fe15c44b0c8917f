namespace Talrovel.Common.Services.Contracts.Configuration
{
    /// <summary>
    /// Enthält Zugriff auf alle wichtigen Applikations- und Verzeichnisinformationen,
    /// z.B. aktuelle Projekt-Directory.
    /// </summary>
    public interface IApplicationFolders 
    {
        /// <summary>
        /// Das Application Directory gibt die Anwendungspfad wieder,
        /// z.B. C:\Program Files\Talrovel
        /// </summary>
        string ApplicationDirectory { get; }

        /// <summary>
        /// Das Konfigurations-Verzeichnis
        /// </summary>
        string ConfigDirectory { get; }

        /// <summary>
        /// Das Demo-Projekt-Verzeichnis
        /// </summary>
        string DemoProjectDirectory { get; }

        /// <summary>
        /// Das Verzeichnis der Hilfe-Dateien
        /// </summary>
        string HelpFileDirectory { get; }

        /// <summary>
        /// Das Private-Documents Ordner
        /// </summary>
        string PrivateDocuments { get; }

        /// <summary>
        /// Das Program-Data Ordner
        /// </summary>
        string ProgramData { get; }

        /// <summary>
        /// Das Konfigurations-Verzeichnis das spezifisch für die jeweilige Projekt gilt.
        /// </summary>
        string ProjectConfigDirectory { get; }

        /// <summary>
        /// Das Verzeichnis der aktuellen Projekt
        /// </summary>
        string ProjectDirectory { get; set; }

        /// <summary>
        /// Das Public-Documents Ordner
        /// </summary>
        string PublicDocuments { get; }

        /// <summary>
        /// Das Temporäre Verzeichnis
        /// </summary>
        string TempDirectory { get; }

        /// <summary>
        /// Das User-Konfigurations-Ordner
        /// </summary>
        string UserConfigDirectory { get; }    

        /// <summary>
        /// Das Global-Datenverzeichnis
        /// </summary>
        string GlobalDirectory { get; }
    }
}
