/*
 * Keeps family mappings in a dictionary keyed by family name, seeded from a mappings file when it
 * exists. AddDefaultMappings asks DefaultMappingsRetriever about families that have no entry yet
 * and stores each non-null answer as a new FamilyMapping. UpdateMappings overwrites entries with
 * the supplied ones.
 */
using Autodesk.Revit.DB;
using CalHydraConnect.Services.FamilyMappings.Contract;
using CallHydraConnect.UpwConverter.Extensions;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
public class FamilyMappingsController
{
    public IDictionary<string, FamilyMapping> FamilyMappings { get; } = new Dictionary<string, FamilyMapping>();
    public FamilyMappingsController(string fileName)
    {
        // A missing file leaves the dictionary empty. A file that fails to load makes LoadFromFile
        // return null after a message, and null is treated as an empty list. For duplicate
        // FamilyIds the last entry wins.
        if (File.Exists(fileName))
        {
            var mappings = FamilyMappingsSerializer.LoadFromFile(fileName) ?? [];

            foreach (var mapping in mappings)
            {
                FamilyMappings[mapping.FamilyId] = mapping;
            }
        }
    }

    public void AddDefaultMappings(IEnumerable<FamilyInstanceWrapper> familyInstances)
    {
        // All instances of an unmapped family are sent, and each answer overwrites the previous
        // entry for that family.
        var withoutMapping = familyInstances.Where(w => !FamilyMappings.ContainsKey(w.FamilyInstance.GetFamilyId())).ToArray();
        if (!withoutMapping.Any())
            return;

        var results = DefaultMappingsRetriever.Instance.GetDefaultMappings(withoutMapping);
        // index pairs each result with its instance in withoutMapping, relying on the retriever
        // returning a parallel array.
        var index = 0;
        foreach (var result in results)
        {
            if(result is not null)
            {
                var family = withoutMapping[index];

                var familyId = family.FamilyInstance.GetFamilyId();
                var connectionMappings = new List<ConnectionMapping>();
                var connectors = family.FamilyInstance.GetConnectors();
                foreach (var connector in connectors)
                {
                    var id = connector.Id.ToString();
                    // Every piping connector gets a ConnectionMapping. A connector the answer does
                    // not name gets a null component connection id.
                    if (result.ConnectionMapping.TryGetValue(id, out var componentConnectionId))
                        connectionMappings.Add(new ConnectionMapping(id, componentConnectionId));
                    else
                        connectionMappings.Add(new ConnectionMapping(id, null));
                }

                FamilyMappings[familyId] = new FamilyMapping(familyId, result.UpwComponentId, connectionMappings.ToArray(), [
                    new (string.Empty, string.Empty)
                ]);
            }

            index++;
        }
    }

    public void UpdateMappings(IEnumerable<FamilyMapping> mappings)
    {
        foreach (var mapping in mappings)
        {
            FamilyMappings[mapping.FamilyId] = mapping;
        }
    }
}
