/*
 * Looks up the maximum geodetic height allowed for a manufacturer's pipe system, read from one XML
 * file per manufacturer under the program data path. A call to TryGetMaximaleGeodätischeHöhe first
 * loads that manufacturer's file, unless it has been tried before, and then looks up the pipe
 * system in a dictionary keyed by manufacturer and pipe system. Entries build up across calls and
 * are never removed, so one instance serves as a cache for every later lookup.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.GeodeticHeight;
using Talrovel.Material.GeodeticHeight.Persistence;
using System;
using System.Collections.Generic;
using System.IO;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung.MaximaleGeodätischeHöhe
{
    /// <summary>
    /// Service für das Ermitteln maximaler geodätischer Höhen anhand der Angaben in der PipeSystemMaxHeights.xml-Datei.
    /// </summary>
    public class MaximaleGeodätischeHöheErmittlungsService : IMaximaleGeodätischeHöheErmittlungsService
    {
        private readonly string _programDataPath;
        /// <summary>
        /// Keys come from CreateKey in the form "herstellerId;rohrSystemId". The dictionary is
        /// filled only by TryLadeMaxHöhenVonHersteller.
        /// </summary>
        private readonly IDictionary<string, PipeSystemMaxHeight> _maximaleHöhen = new Dictionary<string, PipeSystemMaxHeight>();
        /// <summary>
        /// A manufacturer is recorded here even when its file does not exist, so the file system is
        /// checked at most once per manufacturer.
        /// </summary>
        private readonly HashSet<string> _geladeneHersteller = new();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="MaximaleGeodätischeHöheErmittlungsService"/>-Klasse.
        /// </summary>
        /// <param name="programDataPath">Pfad zum Programmverzeichnis.</param>
        public MaximaleGeodätischeHöheErmittlungsService(string programDataPath)
        {
            _programDataPath = programDataPath;
        }

        /// <inheritdoc/>
        public Länge? TryGetMaximaleGeodätischeHöhe(string herstellerId, string rohrSystemId, out string? rohrSystemDisplayName, out string? herstellerVerweis)
        {
            herstellerVerweis = null;
            rohrSystemDisplayName = null;

            // Loading has to run before the key lookup, because the dictionary holds only
            // manufacturers that have already been loaded.
            TryLadeMaxHöhenVonHersteller(herstellerId);

            var key = CreateKey(herstellerId, rohrSystemId);
            if (!_maximaleHöhen.TryGetValue(key, out var pipeSystemMaxHeight))
            {
                return null;
            }

            // If the file gives no display name, the pipe system id is returned in its place, so
            // the out value is never null when a height is found.
            rohrSystemDisplayName = pipeSystemMaxHeight.PipeSystemDisplayName ?? rohrSystemId;
            herstellerVerweis = pipeSystemMaxHeight.ManufacturerReference;

            return Länge.FromMeter(pipeSystemMaxHeight.MaxHeight);
        }

        private void TryLadeMaxHöhenVonHersteller(string herstellerId)
        {
            // With no program data path nothing is ever loaded, and every lookup returns null.
            if (_programDataPath == null)
            {
                return;
            }

            if (!_geladeneHersteller.Contains(herstellerId))
            {
                // For example, manufacturer "X" resolves to
                // <programDataPath>\Material\data\X\geodeticHeights\PipeSystemMaxHeights.xml.
                var xmlFilePath = Path.Combine(Path.Combine(_programDataPath, "Material\\data\\"), herstellerId + "\\geodeticHeights\\PipeSystemMaxHeights.xml");
                // The manufacturer is marked before the file is read. If reading fails, this
                // manufacturer is not retried on later calls.
                _geladeneHersteller.Add(herstellerId);

                if (File.Exists(xmlFilePath))
                {
                    var maxima = PipeSystemMaxHeightsReader.LoadPipeSystemMaxGeodeticHeights(xmlFilePath);
                    foreach (var maximum in maxima)
                    {
                        var key = CreateKey(herstellerId, maximum.PipeSystemId);
                        // Dictionary.Add throws ArgumentException if the file lists the same
                        // PipeSystemId twice.
                        _maximaleHöhen.Add(key, maximum);
                    }
                }
            }
        }

        private string CreateKey(string herstellerId, string rohrSystem)
        {
            // For example, "A" and "B" give "A;B".
            return herstellerId + ";" + rohrSystem;
        }
    }
}
