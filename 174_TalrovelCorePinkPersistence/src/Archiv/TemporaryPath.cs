/*
 * Creates a uniquely named directory under the system temp folder and deletes it, with all its
 * contents, on Dispose. If the delete fails, nothing is thrown: the error and the remaining files
 * and folders are written to the console.
 */
using System;
using System.IO;

namespace Talrovel.Core.PinkPersistence.Archiv
{    
    public class TemporaryPath : IDisposable
    {    
        bool _disposed;      
        readonly string _location;

        public TemporaryPath(string prefix)
        {
            // For the prefix "PinkPersistance" the result is
            // <temp>/Talrovel/PinkPersistance_{guid}; the triple braces produce literal braces
            // around the GUID.
            _location = Path.Combine(Path.GetTempPath(), "Talrovel", $"{prefix}_{{{Guid.NewGuid()}}}");
            Directory.CreateDirectory(_location);
        }

        public string Location => _location;      
      
        public void Dispose()
        {            
            if (_disposed)
                return;

            try
            {
                Directory.Delete(_location, true);
            }
            catch (Exception e)
            {
                Console.WriteLine("LÖSCHEN FEHLGESCHLAGEN: " + e.Message);
                Console.WriteLine("Inhalt von: " + _location);
                if (Directory.Exists(_location))
                {
                    foreach (string file in Directory.GetFiles(_location, "*", SearchOption.AllDirectories))
                        Console.WriteLine("   FILE: " + file);
                    foreach (string dir in Directory.GetDirectories(_location, "*", SearchOption.AllDirectories))
                        Console.WriteLine("   DIR: " + dir);
                }
            }

            // This is set even after a failed delete, so a later Dispose does not try again.
            _disposed = true;
        }
    }
}
