namespace Talrovel.Common.PinkPersistence.Archiv
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using Exceptions;

    /// <summary>
    /// Stellet ein temporäres Archiv zum extrahierten Speichern von Dateien dar.
    /// </summary>
    /// <remarks>Die Klasse muss hauptsaechlich dafür verwendet werden 
    /// um vollständige Dateistrukturen mit der XML-Datei zu exportieren.</remarks>
    public class PinkArchiv : IDisposable
    {
        /// <summary>
        /// Der Path
        /// </summary>
        private TemporaryPath _temporaryPath;

        /// <summary>
        /// Gibt an, dass das Archiv geöffnet ist.
        /// </summary>
        public bool IsOpen { get; private set; }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PinkArchiv" />-Klasse.
        /// </summary>
        private PinkArchiv()
        {
            // Each instance gets its own new temporary directory, even before anything is
            // extracted into it.
            _temporaryPath = new TemporaryPath("PinkPersistance");
        }

        /// <summary>
        /// Erstellt ein neues, temporäres Archiv.
        /// </summary>
        /// <returns>PinkArchiv.</returns>
        public static PinkArchiv Create()
        {
            var archiv = new PinkArchiv() { IsOpen = true };

            return archiv;
        }

        /// <summary>
        /// Öffnet ein existierendes temporäres Archiv.
        /// </summary>
        /// <param name="filename">Der Dateiname des Archivs.</param>
        /// <returns>PinkArchiv.</returns>
        /// <exception cref="PinkPersistanceException">Die Datei existiert nicht.</exception>
        public static PinkArchiv Open(string filename)
        {
            if (!File.Exists(filename)) throw new PinkPersistanceException("Archiv existiert nicht.");

            var archiv = new PinkArchiv();
            // ExtractToDirectory throws if an entry would overwrite an existing file; here the
            // target is always a freshly created empty directory.
            try
            {
                ZipFile.ExtractToDirectory(filename, archiv._temporaryPath.Location);
            }
            catch
            {
                archiv._temporaryPath.Dispose();
                archiv._temporaryPath = null;
                throw;
            }
            archiv.IsOpen = true;

            return archiv;
        }

        /// <summary>
        /// Speichert das geöffnete Archiv.
        /// </summary>
        /// <param name="filename">Der Dateiname des Archivs.</param>
        /// <param name="overwrite">Gibt an, ob das Archiv überschrieben werden soll, wenn bereits ein Archiv mit dem Dateinamen existiert.</param>
        /// <exception cref="PinkPersistanceException">Archiv ist ungültig (wurde ggf. schon Disposed).</exception>
        public void Save(string filename, bool overwrite = false)
        {
            // After Dispose the temporary directory is gone, so saving must be refused.
            if (!IsOpen) throw new PinkPersistanceException("Archiv ist ungültig (wurde ggf. schon Disposed).");

            if (File.Exists(filename))
            {
                if (!overwrite)
                {
                    throw new PinkPersistanceException("Archiv " + filename + " existiert bereits");
                }

                // CreateFromDirectory will not overwrite, so the old file has to be deleted first.
                File.Delete(filename);
            }

            ZipFile.CreateFromDirectory(_temporaryPath.Location, filename);
        }

        /// <summary>
        /// Gibt den Dateipfad für die angegebene, relative Datei zurück.
        /// </summary>
        /// <param name="relativePath">Der relative Pfad einer Datei.</param>
        /// <returns>Der erzeugte Dateipfad</returns>
        /// <remarks>Der übergebene <paramref name="relativePath"/> beachtet einen Zielordner,
        /// wie zum Beispiel "Images/" oder "Krams\abc\" -- Slsshes und Backslashes sind in relativePath
        /// gültig.</remarks>
        public string ProvidePath(string relativePath)
        {
            // A rooted relativePath makes Path.Combine ignore the temporary directory and return
            // relativePath itself.
            var archivePath = Path.Combine(_temporaryPath.Location, relativePath);

            var filePath = Path.GetDirectoryName(archivePath);
            // The parent folders are created so that a caller can write straight to the returned
            // path.
            Directory.CreateDirectory(filePath);

            return archivePath;
        }

        /// <summary>
        /// Löscht das extrahierte Verzeichnis.
        /// </summary>
        public void Dispose()
        {
            // Repeated calls do nothing, since _temporaryPath is set to null on the first call.
            if (!IsOpen) return;

            _temporaryPath.Dispose();
            _temporaryPath = null;
            IsOpen = false;
        }
    }
}
