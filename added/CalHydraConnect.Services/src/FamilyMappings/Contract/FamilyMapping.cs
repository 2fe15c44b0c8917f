using System.Collections.Generic;
using CalHydraConnect.Services.Contracts.Components.Revit;

namespace CalHydraConnect.Services.FamilyMappings.Contract
{
    /// <summary>
    /// Maps a Revit family to a Talrovel component: its connectors to the component's connections and
    /// its parameters to the component's properties. Stored as XML, so it has setters.
    /// </summary>
    public class FamilyMapping
    {
        public FamilyMapping()
        {
        }

        public FamilyMapping(string familyId, string componentId, ConnectionMapping[] connectionMappings, ParameterMapping[] parameterMappings)
        {
            FamilyId = familyId;
            ComponentId = componentId;
            ConnectionMappings = connectionMappings;
            ParameterMappings = parameterMappings;
        }

        public string FamilyId { get; set; }

        public string ComponentId { get; set; }

        public ConnectionMapping[] ConnectionMappings { get; set; } = new ConnectionMapping[0];

        public ParameterMapping[] ParameterMappings { get; set; } = new ParameterMapping[0];
    }

    public class ConnectionMapping
    {
        public ConnectionMapping()
        {
        }

        public ConnectionMapping(string familyConnectionId, string componentConnectionId)
        {
            FamilyConnectionId = familyConnectionId;
            ComponentConnectionId = componentConnectionId;
        }

        public string FamilyConnectionId { get; set; }

        /// <summary>
        /// Null when the connector is not mapped.
        /// </summary>
        public string ComponentConnectionId { get; set; }
    }

    public class ParameterMapping
    {
        public ParameterMapping()
        {
        }

        public ParameterMapping(string familyParameterId, string componentPropertyId)
        {
            FamilyParameterId = familyParameterId;
            ComponentPropertyId = componentPropertyId;
        }

        public string FamilyParameterId { get; set; }

        public string ComponentPropertyId { get; set; }
    }

    /// <summary>
    /// The root of a mappings file.
    /// </summary>
    public class FamilyMappings
    {
        public FamilyMappings()
        {
        }

        public FamilyMappings(FamilyMapping[] items)
        {
            Items = items;
        }

        public FamilyMapping[] Items { get; set; } = new FamilyMapping[0];
    }

    /// <summary>
    /// Lets the user complete the mappings of the families that are not (fully) mapped. Returns null
    /// when the user cancels.
    /// </summary>
    public interface IFamilyMappingsSelector
    {
        IEnumerable<FamilyMapping> SelectFamilyMappings(IEnumerable<RevitFamily> families, IEnumerable<FamilyMapping> mappings);
    }
}
