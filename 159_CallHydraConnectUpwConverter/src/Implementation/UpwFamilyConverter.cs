/*
 * Turns each wrapped family instance into an exchange component, one result per input and in the
 * same order. The result is null where IsFamilyPartiallyMapped yields no mapping. Otherwise it is
 * a component with the instance's ID, the mapped component ID, the given medium and one connection
 * for each connector that has a connection mapping. The results are produced lazily, so the
 * mapping controller is only asked while the sequence is being enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using CalHydraConnect.DimensioningService.Extensions;
using CallHydraConnect.UpwConverter.Extensions;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter.Implementation
{
    /// <summary>
    /// Converts family instances to exchange components through their family mappings: the mapped
    /// component is the symbol, the mapped connectors are its connections.
    /// </summary>
    internal class UpwFamilyConverter
    {
        private readonly FamilyMappingsController _familyMappingsController;

        public UpwFamilyConverter(FamilyMappingsController familyMappingsController)
        {
            _familyMappingsController = familyMappingsController;
        }

        /// <summary>
        /// Yields null for an instance whose family has no component mapped.
        /// </summary>
        public IEnumerable<UpwComponent?> GetFamilyInstancesAsUpwComponents(FamilyInstanceWrapper[] familyInstances, UpwMedium medium)
        {
            foreach (var wrapper in familyInstances)
            {
                var familyInstance = wrapper.FamilyInstance;
                if (!familyInstance.IsFamilyPartiallyMapped(_familyMappingsController, out var mapping))
                {
                    // The null keeps the output aligned with the input array, so callers can pair
                    // the results with the instances by position.
                    yield return null;
                    continue;
                }

                var connections = new List<UpwConnection>();
                foreach (var connector in familyInstance.GetConnectors())
                {
                    var componentConnectionId = mapping.ConnectionMappings
                        .FirstOrDefault(cm => cm.FamilyConnectionId == connector.Id.ToString())?.ComponentConnectionId;
                    // A connector without a mapped connection is dropped, so a component can end
                    // up with no connections at all.
                    if (componentConnectionId != null)
                        connections.Add(new UpwConnection(componentConnectionId, connector.GetUpwPosition(), 0));
                }

                yield return new UpwComponent(familyInstance.GetFamilyInstanceId(), mapping.ComponentId, medium, connections.ToArray(), null);
            }
        }
    }
}
