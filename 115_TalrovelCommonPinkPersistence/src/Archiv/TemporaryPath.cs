namespace Talrovel.Common.PinkPersistence.Archiv
{
    using System;
    using System.IO;

    /// <summary>
    /// Stellt einen temporären Ordnerpfad dar.
    /// </summary>
    public class TemporaryPath : IDisposable
    {
        /// <summary>
        /// Gibt an, ob bereits dispose aufgerufen wurde.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Der Speicherort der Temporären Ordnerstruktur.
        /// </summary>
        private readonly string _location;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="TemporaryPath"/> Klasse.
        /// </summary>
        /// <param name="prefix">Das Prefix des Ordnernamens.</param>
        public TemporaryPath(string prefix)
        {
            // The GUID in braces makes every folder name unique, e.g. "PinkPersistance_{…}" under
            // "%TEMP%\Talrovel".
            _location = Path.Combine(Path.GetTempPath(), "Talrovel", string.Format("{0}_{{{1}}}", prefix, Guid.NewGuid()));
            Directory.CreateDirectory(_location);
        }

        /// <summary>
        /// Gibt den Speicherort der Temporären Ordnerstruktur zurück.
        /// </summary>
        public string Location => _location;

        /// <summary>
        /// Gibt den verwalteten Speicher frei.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;

            try
            {
                // Deletes recursively; a locked file makes this throw, and the folder contents are
                // then written to the console instead.
                Directory.Delete(_location, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("LÖSCHEN FEHLGESCHLAGEN: " + ex.Message);
                Console.WriteLine("Inhalt von: " + _location);

                // The contents are only listed while the folder itself still exists.
                if (Directory.Exists(_location))
                {
                    foreach (var file in Directory.GetFiles(_location, "*", SearchOption.AllDirectories))
                    {
                        Console.WriteLine("   FILE: " + file);
                    }
                    foreach (var dir in Directory.GetDirectories(_location, "*", SearchOption.AllDirectories))
                    {
                        Console.WriteLine("   DIR: " + dir);
                    }
                }
            }

            _disposed = true;
        }
    }
}
