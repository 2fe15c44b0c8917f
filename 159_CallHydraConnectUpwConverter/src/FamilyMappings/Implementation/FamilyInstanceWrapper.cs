/*
 * Holds a family instance and renders it as text: the family name, then the Id, connector type,
 * flow direction and pipe system type of each piping connector.
 */
using Autodesk.Revit.DB;
using CallHydraConnect.UpwConverter.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace CallHydraConnect.UpwConverter.FamilyMappings.Implementation
{
    public class FamilyInstanceWrapper
    {
        public FamilyInstance FamilyInstance { get; }

        public FamilyInstanceWrapper(FamilyInstance familyInstance)
        {
            FamilyInstance = familyInstance;
        }

        public override string ToString()
        {
            return GetName();
        }

        /// <summary>
        /// Connectors are sorted by Id and joined with semicolons, giving for example "Valve:
        /// 1-End-In-DomesticColdWater;2-End-Out-DomesticColdWater".
        /// </summary>
        private string GetName()
        {
            var familyName = FamilyInstance.GetFamilyId();
            var connectors = FamilyInstance.GetConnectors()
                .OrderBy(c => c.Id);

            var connectorParts = new List<string>();
            foreach (var connector in connectors)
            {
                var connectorPart = $"{connector.Id}-{connector.ConnectorType}-{connector.AssignedFlowDirection}-{connector.PipeSystemType}";
                connectorParts.Add(connectorPart);
            }

            return familyName + ": " + string.Join(";", connectorParts);
        }
    }
}
