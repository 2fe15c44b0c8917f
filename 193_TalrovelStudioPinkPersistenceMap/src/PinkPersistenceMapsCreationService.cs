/*
 * Writes one .pinkmap file per entry of PersistenceTypes.TypesOfMap. Each file is built from that
 * map's types sorted by simple name, with a version fixed per map name. Reading TypesOfMap
 * triggers the assembly scan on first use, so scan errors and name-check errors surface from
 * StoreMaps.
 */
using Talrovel.Common.PinkPersistence.Exceptions;
using Talrovel.Common.PinkPersistence.Schema;
using Talrovel.Common.PinkPersistence;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrovel.Studio.PinkPersistence.MapCreation
{
    public class PinkPersistenceMapsCreationService
    {
        public void StoreMaps(string mapPath)
        {
            foreach (var mapAndTypes in PersistenceTypes.TypesOfMap)
            {
                var mapFilename = Path.Combine(mapPath, mapAndTypes.Key + ".pinkmap");

                // Sorting by Name with the invariant culture gives the same order on every
                // machine, whatever order the scan's set produced. Types that share a Name keep
                // that arbitrary relative order, because OrderBy is stable.
                PinkMapBuilder.CreateMapForTypes(mapAndTypes.Value.OrderBy(t => t.Name, StringComparer.InvariantCulture).ToArray(), GetMapVersion(mapAndTypes.Key)).WriteToFile(mapFilename);
            }
        }

        /// <summary>
        /// Every key of BaseTypes needs a case here. An unknown name throws inside StoreMaps,
        /// possibly after other maps' files have already been written.
        /// </summary>
        private SemanticVersion GetMapVersion(string mapName)
        {
            switch (mapName)
            {
                case "ErgebnisModel":
                    return new SemanticVersion(0, 0, 4001);
                case "NetworkModel":
                    return new SemanticVersion(0, 0, 4000);
                default:
                    throw new PinkPersistanceException("Unbekannte Map: " + mapName);
            }
        }

        private void TryAddTypeToMap(Type type, string mapName, Dictionary<string, List<Type>> typesOfMap)
        {
            if (!typesOfMap.TryGetValue(mapName, out var types))
            {
                types = new List<Type>();
                typesOfMap[mapName] = types;
            }

            if (!types.Contains(type))
            {
                types.Add(type);
            }
        }
    }
}
