using System.Collections.Generic;
using System.Linq;

namespace CalHydraConnect.Services.Contracts.Components.Revit
{
    /// <summary>
    /// A Revit family as the mapping selection shows it: its connectors and parameters.
    /// </summary>
    public class RevitFamily
    {
        public RevitFamily(string id, string category, IEnumerable<RevitFamilyConnection> connections, IEnumerable<RevitFamilyParameter> parameters)
        {
            Id = id;
            Category = category;
            Connections = connections.ToArray();
            Parameters = parameters.ToArray();
        }

        public string Id { get; }

        public string Category { get; }

        public RevitFamilyConnection[] Connections { get; }

        public RevitFamilyParameter[] Parameters { get; }

        public override string ToString() => Id;
    }

    public class RevitFamilyConnection
    {
        public RevitFamilyConnection(string id, string flowDirection, string systemType)
        {
            Id = id;
            FlowDirection = flowDirection;
            SystemType = systemType;
        }

        public string Id { get; }

        public string FlowDirection { get; }

        public string SystemType { get; }
    }

    /// <summary>
    /// A parameter of a family instance or its type, with the Talrovel units its value converts to.
    /// </summary>
    public class RevitFamilyParameter
    {
        public RevitFamilyParameter(string id, string[] units, bool isProjectParameter)
        {
            Id = id;
            Units = units;
            IsProjectParameter = isProjectParameter;
        }

        public string Id { get; }

        public string[] Units { get; }

        public bool IsProjectParameter { get; }
    }
}
