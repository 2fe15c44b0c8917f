/*
 * Treats a zip file as a working folder of its own: Create starts with an empty temporary
 * directory, and Open extracts an existing zip into a new one. Callers get file locations inside
 * that folder through ProvidePath, and Save packs the whole folder back into a zip. Dispose
 * deletes the folder and clears IsOpen, after which Save throws. Open and Create must therefore
 * come first, and Dispose last.
 */
using System;
using System.IO;
using System.IO.Compression;
using Talrovel.Core.PinkPersistence.Exceptions;

namespace Talrovel.Core.PinkPersistence.Archiv
{
    public class PinkArchiv : IDisposable
    {
        public bool IsOpen { get; private set; }
        private TemporaryPath _temporaryPath;

        private PinkArchiv()
        {
            // Every instance gets a fresh, empty temporary directory, so Open never extracts on
            // top of leftover files.
            _temporaryPath = new TemporaryPath("PinkPersistance");
        }

        public static PinkArchiv Create()
        {
            return new PinkArchiv() { IsOpen = true };
        }

        public static PinkArchiv Open(string filename)
        {
            if (!File.Exists(filename))
                throw new PinkPersistanceException("Archiv existiert nicht.");
            var archiv = new PinkArchiv();
            try
            {
                // If extraction fails, for example on a corrupt zip, the catch deletes the new
                // folder before rethrowing, so no temporary directory is left behind.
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

        public void Save(string filename, bool overwrite = false)
        {
            if (!IsOpen)
                throw new PinkPersistanceException("Archiv ist ungültig (wurde ggf. schon Disposed).");

            // ZipFile.CreateFromDirectory throws when the target exists, so with overwrite set to
            // true the old file is deleted first; otherwise this method throws its own error.
            if (File.Exists(filename))
            {
                if (!overwrite)
                    throw new PinkPersistanceException($"Archiv {filename} existiert bereits");
                File.Delete(filename);
            }
            ZipFile.CreateFromDirectory(_temporaryPath.Location, filename);
        }

        public string ProvidePath(string relativePath)
        {
            var path = Path.Combine(_temporaryPath.Location, relativePath);
            // Creates any missing parent folders, so for "maps/a.xml" the caller can write to the
            // returned full path right away.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return path;
        }

        public void Dispose()
        {
            // A second Dispose returns here and does nothing.
            if (!IsOpen)
                return;

            _temporaryPath.Dispose();
            _temporaryPath = null;
            IsOpen = false;
        }
    }
}
