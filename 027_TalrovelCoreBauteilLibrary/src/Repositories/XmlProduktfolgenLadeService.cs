/*
 * Finds every file with the .productseries extension anywhere below the given folder and wraps
 * each in its own group repository, one per file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Core.BauteilLibrary.Repositories
{
    /// <summary>
    /// Ladet alle Produktfolgen eines Verzeichnisses rekursiv.
    /// </summary>
    public class XmlProduktfolgenLadeService
    {
        public IEnumerable<XmlProduktfolgenGruppenRepository> Load(string produktfolgenVerzeichnis)
        {
            // A missing folder fails early with an ArgumentException.
            if (!Directory.Exists(produktfolgenVerzeichnis))
            {
                throw new ArgumentException($"Das angegebene Produktfolgenverzeichnis '{produktfolgenVerzeichnis}' existiert nicht.");
            }

            // AllDirectories includes every subfolder; a folder without matches gives an empty
            // array, so an empty list is returned.
            string[] pg_name = Directory.GetFiles(produktfolgenVerzeichnis, "*.productseries", SearchOption.AllDirectories).ToArray();

            var repos = new List<XmlProduktfolgenGruppenRepository>();

            foreach (string pg in pg_name)
            {
                repos.Add(new XmlProduktfolgenGruppenRepository(pg));
            }

            // The list is filled eagerly, so every repository is constructed before this returns.
            return repos;
        }
    }
}
