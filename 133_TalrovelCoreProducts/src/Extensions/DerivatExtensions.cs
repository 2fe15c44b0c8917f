/*
 * Finds a manufacturer-filter file for a derivative under a program-data directory and wraps it in
 * a collection and then a filter repository. Four paths are tried in order: derivative-specific
 * with the "_x" suffix, derivative-specific without it, generic with it, generic without it. The
 * first path that exists is used.
 */
using System;
using System.IO;
using Talrovel.Common.Installation;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;

namespace Talrovel.Core.Products.Extensions
{
    /// <summary>
    /// Diese Klasse enthält Erweiterungsmethode für <see cref="Derivat"/>, die mit dem Hersteller-Filter zusammenhängen.
    /// </summary>
    public static class DerivatExtensions
    {
        public static HerstellerAuswahlDatenCollection CreateHerstellerAuswahlDatenCollection(this Common.Installation.Derivat derivat, string programDataPath)
        {
            string fileName = $"HerstellerAuswahl_{derivat.Id}.herstellerfilter_x";
            string path = Path.Combine(programDataPath, fileName);
            if (!File.Exists(path))
            {
                // Substring drops the trailing "_x", so Id 7 gives
                // "HerstellerAuswahl_7.herstellerfilter".
                path = Path.Combine(programDataPath, fileName.Substring(0, fileName.Length - 2));
                if (!File.Exists(path))
                {
                    fileName = $"HerstellerAuswahl.herstellerfilter_x";
                    path = Path.Combine(programDataPath, fileName);
                    if (!File.Exists(path))
                    {
                        path = Path.Combine(programDataPath, fileName.Substring(0, fileName.Length - 2));
                        if (!File.Exists(path))
                        {
                            // Thrown only after all four candidates are missing; the message names
                            // the directory, not the files tried.
                            throw new InvalidOperationException($"Ungültiger ProgramData-Pfad: '{programDataPath}'.");
                        }
                    }
                }
            }
            return new HerstellerAuswahlDatenCollection(path);
        }

        public static IHerstellerFilter CreateHerstellerFilter(this Common.Installation.Derivat derivat, string programDataPath)
        {
            var collection = derivat.CreateHerstellerAuswahlDatenCollection(programDataPath);
            // The file lookup runs before the repository is created, so a missing file throws
            // here. The lambda returns that one prebuilt collection.
            return new HerstellerFilterRepository(() => collection);
        }
    }
}
