/*
 * Extension methods on Revit family instances that turn an instance into a RevitFamily
 * description, sort fittings by part type and connector count, and check whether the instance's
 * family is mapped to a component. ConvertToRevitFamily gets piping connectors through
 * GetConnectors and merges instance and type parameters into one list. The mapping checks look up
 * FamilyMappingsController.FamilyMappings by the family name from GetFamilyId, so every instance
 * of one family shares one mapping. IsComponentOfFamilyCompletelyMapped builds on
 * IsFamilyPartiallyMapped and then checks the component's connections.
 */
using CalHydraConnect.DimensioningService.ParameterTransferServices;
using CalHydraConnect.Services.Contracts.Components.Revit;
using CalHydraConnect.Services.Extensions;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using Talrovel.Api.CalHydra;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using CalHydraConnect.Services.Contracts.Components.Talrovel;
using CalHydraConnect.Services.FamilyMappings.Contract;
using System.Collections.Generic;
using System.Linq;

namespace CallHydraConnect.UpwConverter.Extensions
{
    public static class FamilyInstanceExtensions
    {
        /// <summary>
        /// Connections carry the connector Id as text together with flow direction and pipe system
        /// type. They are sorted as text, so Id 10 comes before Id 2.
        /// </summary>
        public static RevitFamily ConvertToRevitFamily(this FamilyInstance familyInstance, UnitsConversionService unitsConversionService)
        {
            var connections = new List<RevitFamilyConnection>();
            var connectors = GetConnectors(familyInstance);

            foreach (var connector in connectors)
                connections.Add(new RevitFamilyConnection(connector.Id.ToString(), connector.AssignedFlowDirection.ToString(), connector.PipeSystemType.ToString()));

            var doc = familyInstance.Document;
            var familyInstanceParameters = RevitFamilyInstanceParameters(doc, familyInstance.Parameters, unitsConversionService);
            var familySymbolParameters = RevitFamilyInstanceParameters(doc, familyInstance.Symbol.Parameters, unitsConversionService);

            // Instance and type parameters are grouped by Id. A group with one candidate keeps it.
            // A larger group keeps the first candidate whose IsProjectParameter is false, and
            // instance parameters come first in the concatenation. A group made only of project
            // parameters is left out.
            var parameters = familyInstanceParameters.Concat(familySymbolParameters)
                .GroupBy(p => p.Id);
            var parameterQuery = new List<RevitFamilyParameter>();

            foreach (var parameterGrouping in parameters)
            {
                var parameterCandidates = parameterGrouping.AsEnumerable().ToArray();

                if (parameterCandidates.Count() == 1)
                {
                    parameterQuery.Add(parameterCandidates.First());
                    continue;
                }
                if (parameterCandidates.FirstOrDefault(p => !p.IsProjectParameter) != null)
                {
                    parameterQuery.Add(parameterCandidates.First(p => !p.IsProjectParameter));
                    continue;
                }
            }

            return new RevitFamily(familyInstance.GetFamilyId(), familyInstance.Category.Name, connections.OrderBy(c => c.Id), parameterQuery);
        }

        /// <summary>
        /// Builds one RevitFamilyParameter for each Double, Integer or String parameter and skips
        /// other storage types. Only Double parameters get units from the conversion service; the
        /// others get an empty unit list.
        /// </summary>
        private static List<RevitFamilyParameter> RevitFamilyInstanceParameters(Document doc, ParameterSet revitParameters, UnitsConversionService unitsConversionService)
        {
            var parameters = new List<RevitFamilyParameter>();
            foreach (Parameter parameter in revitParameters)
            {
                var definition = parameter.Definition;
                // False when the document's ParameterBindings hold no ElementBinding for this
                // definition.
                var bindingIsInstanceBound = doc.ParameterBindings[parameter.Definition] is ElementBinding;

                var units = unitsConversionService.GetMatchingTalrovelUnitsForRevitParameter(parameter);

                switch (parameter.StorageType)
                {
                    case StorageType.Double:
                        parameters.Add(new RevitFamilyParameter(definition.Name, units, bindingIsInstanceBound));
                        break;
                    case StorageType.Integer:
                        parameters.Add(new RevitFamilyParameter(definition.Name, [], bindingIsInstanceBound));
                        break;
                    case StorageType.String:
                        parameters.Add(new RevitFamilyParameter(definition.Name, [], bindingIsInstanceBound));
                        break;
                }
            }

            return parameters;
        }

        /// <summary>
        /// Only piping-domain connectors are returned, so other connectors never appear in
        /// connections, descriptions or mappings.
        /// </summary>
        public static Connector[] GetConnectors(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel.ConnectorManager.Connectors
                .OfType<Connector>()
                .Where(c => c.Domain == Domain.DomainPiping)
                .ToArray();
        }

        /// <summary>
        /// The family name is the mapping key, so all instances of one family resolve to the same
        /// FamilyMapping.
        /// </summary>
        public static string GetFamilyId(this FamilyInstance familyInstance)
        {
            return familyInstance.Symbol.FamilyName;
        }

        public static string GetFamilyInstanceId(this FamilyInstance familyInstance)
        {
            return familyInstance.Id.ToString();
        }

        /// <summary>
        /// True only if the family has a mapping with a component id, the trade can supply that
        /// component, and every connection on a layer the trade supports has a connection mapping
        /// with its id. Connections on unsupported layers are ignored, so a component without such
        /// connections counts as complete. The out mapping is set by IsFamilyPartiallyMapped even
        /// when the later checks fail.
        /// </summary>
        public static bool IsComponentOfFamilyCompletelyMapped(this FamilyInstance familyInstance, FamilyMappingsController repository, CalHydraTrade trade, out FamilyMapping mapping)
        {
            if (!familyInstance.IsFamilyPartiallyMapped(repository, out mapping))
                return false;

            var component = TalrovelComponentsRetriever.Instance.TryGetComponent(trade, mapping.ComponentId);
            if (component is null)
                return false;

            var connectionMappings = mapping.ConnectionMappings;

            if (component.Connections.All(c => !trade.IsAnyLayerSupported(c.Layers) || connectionMappings.Any(cm => cm.ComponentConnectionId == c.Id)))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Requires the Elbow part type and exactly two connectors; an elbow with three connectors
        /// is matched by IsTee instead.
        /// </summary>
        public static bool IsElbow(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel is MechanicalFitting { PartType: PartType.Elbow, ConnectorManager.Connectors.Size: 2 };
        }

        /// <summary>
        /// Returns false when the family name has no entry or the entry's ComponentId is null or
        /// empty. In the second case the out mapping still holds the stored entry.
        /// </summary>
        public static bool IsFamilyPartiallyMapped(this FamilyInstance familyInstance, FamilyMappingsController repository, out FamilyMapping mapping)
        {
            if (!repository.FamilyMappings.TryGetValue(familyInstance.GetFamilyId(), out mapping))
                return false;

            if (string.IsNullOrEmpty(mapping.ComponentId))
                return false;

            return true;
        }

        /// <summary>
        /// Caps are not counted as fittings.
        /// </summary>
        public static bool IsFitting(this FamilyInstance familyInstance)
        {
            return familyInstance.IsTee() || familyInstance.IsTransition() || familyInstance.IsElbow() || familyInstance.IsCross();
        }

        /// <summary>
        /// Counts an Elbow part with three connectors as a tee, along with any Tee part.
        /// </summary>
        public static bool IsTee(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel is MechanicalFitting { PartType: PartType.Elbow, ConnectorManager.Connectors.Size: 3 } or MechanicalFitting { PartType: PartType.Tee };
        }

        /// <summary>
        /// A MultiPort part counts only with exactly four connectors; a Cross part counts with any
        /// connector count.
        /// </summary>
        public static bool IsCross(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel is MechanicalFitting { PartType: PartType.MultiPort, ConnectorManager.Connectors.Size: 4} or MechanicalFitting { PartType: PartType.Cross};
        }

        public static bool IsCap(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel is MechanicalFitting { PartType: PartType.Cap };
        }

        public static bool IsTransition(this FamilyInstance familyInstance)
        {
            return familyInstance.MEPModel is MechanicalFitting { PartType: PartType.Transition };
        }
    }
}
