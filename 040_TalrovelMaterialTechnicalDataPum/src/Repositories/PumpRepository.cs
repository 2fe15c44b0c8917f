/*
 * Serves pump products from a directory tree, keyed by DatanormLink. The first access to Pumps
 * scans the path recursively and loads every file whose extension names one of four product kinds.
 * Each kind comes in an encrypted and a plain variant, and each file is turned into its model type
 * by PumpSerializer. PreLoadPumps forces the same scan up front, and lookups then read from the
 * cached dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Material.TechnicalData.PumpProviders.Model;

namespace Talrovel.Material.TechnicalData.PumpProviders.Repositories
{
    public class PumpRepository : ITechnischeDatenProvider
    {
        /// <summary>
        /// Stays null until Pumps is first read or PreLoadPumps runs.
        /// </summary>
        private Dictionary<DatanormLink, PumpBase> _pumps;

        public PumpRepository(string pumpPath)
        {
            this.PumpPath = pumpPath;
        }

        public string PumpPath { get; }

        /// <summary>
        /// Lazy load: the disk scan runs once, and later reads reuse the cached dictionary.
        /// </summary>
        public Dictionary<DatanormLink, PumpBase> Pumps => _pumps ?? (_pumps = CreatePumpsFromPath(PumpPath));

        public IEnumerable<IProdukt> GetAlleProdukte()
        {
            return Pumps.Values;
        }

        public void PreLoadPumps()
        {
            // Rescans the disk and replaces any dictionary already cached.
            _pumps = CreatePumpsFromPath(this.PumpPath);
        }

        public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink)
        {
            // An unknown link yields an empty sequence instead of an exception.
            if (!Pumps.ContainsKey(datanormLink)) return Enumerable.Empty<IProdukt>();
            return new[] { Pumps[datanormLink] };
        }

        private Dictionary<DatanormLink, PumpBase> CreatePumpsFromPath(string path)
        {
            var dict = new Dictionary<DatanormLink, PumpBase>();
            // If the directory does not exist, the result is an empty dictionary, so all lookups
            // find nothing.
            if (Directory.Exists(path))
            {
                // Encrypted files are loaded first, then plain ones. Each pattern pairs a model
                // type with its XML type for the serializer.
                LoadPumps(dict, Directory.GetFiles(path, "*.pump_x", SearchOption.AllDirectories), PumpSerializer.LoadPumpCrypted<PhysicalPump, pump>);
                LoadPumps(dict, Directory.GetFiles(path, "*.liftingstation_x", SearchOption.AllDirectories), PumpSerializer.LoadPumpCrypted<LiftingStation, liftingstation>);
                LoadPumps(dict, Directory.GetFiles(path, "*.vacuumpump_x", SearchOption.AllDirectories), PumpSerializer.LoadPumpCrypted<VacuumPump, vacuumpump>);
                LoadPumps(dict, Directory.GetFiles(path, "*.dea_x", SearchOption.AllDirectories), PumpSerializer.LoadPumpCrypted<Dea, dea>);

                LoadPumps(dict, Directory.GetFiles(path, "*.pump", SearchOption.AllDirectories), PumpSerializer.LoadPump<PhysicalPump, pump>);
                LoadPumps(dict, Directory.GetFiles(path, "*.liftingstation", SearchOption.AllDirectories), PumpSerializer.LoadPump<LiftingStation, liftingstation>);
                LoadPumps(dict, Directory.GetFiles(path, "*.vacuumpump", SearchOption.AllDirectories), PumpSerializer.LoadPump<VacuumPump, vacuumpump>);
                LoadPumps(dict, Directory.GetFiles(path, "*.dea", SearchOption.AllDirectories), PumpSerializer.LoadPump<Dea, dea>);
            }
            return dict;
        }

        private void LoadPumps(Dictionary<DatanormLink, PumpBase> dict, string[] pumpFiles, Func<string, PumpBase> loadPumpFunction)

        {
            foreach (var file in pumpFiles)
            {
                var pump = loadPumpFunction(file);
                // If two files share a DatanormLink, Add throws, which stops the whole load.
                dict.Add(pump.DatanormLink, pump);
            }
        }
    }
}
