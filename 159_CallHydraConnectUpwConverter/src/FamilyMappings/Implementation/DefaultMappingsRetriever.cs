/*
 * Finds default component mappings for family instances in two stages. TryGetStaticMapping first
 * reads a component id from the family type's UpwComponentId parameter plus connector
 * descriptions. If that fails, it tries a fixed mapping for single-connector caps. Instances still
 * unmapped are described by their piping connectors and merged parameters, sent together in one
 * request to the component mapper web service, and the answers are written back into the same
 * result slots. The shared instance is created the first time Instance is read, using BackendUrl.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using CallHydraConnect.UpwConverter.Extensions;
using Talrovel.ComponentMapperWrapper.Api;
using Talrovel.ComponentMapperWrapper.Client;
using Talrovel.ComponentMapperWrapper.Model;
using System.Collections.Generic;
using System.Linq;

namespace CallHydraConnect.UpwConverter.FamilyMappings.Implementation
{
    public class DefaultMappingsRetriever
    {
        /// <summary>
        /// Key of the description field that holds the family name. A parameter with this name and
        /// a non-empty value replaces it.
        /// </summary>
        public const string FamilyNameFieldName = "TalrovelFamilyName";
        /// <summary>
        /// Name of the family type parameter whose non-blank value supplies the component id
        /// directly.
        /// </summary>
        public const string UpwComponentId = "UpwComponentId";

        private static DefaultMappingsRetriever _instance;
        private readonly ComponentMapperApi _componentMapper;

        private DefaultMappingsRetriever(string backEndUrl)
        {
            var configuration = new Configuration
            {
                BasePath = backEndUrl
            };

            _componentMapper = new ComponentMapperApi(configuration);
        }

        public static string BackendUrl { private get; set; }

        /// <summary>
        /// The web client gets the BackendUrl set at first access; later changes to BackendUrl do
        /// not reach an existing instance.
        /// </summary>
        public static DefaultMappingsRetriever Instance => _instance ??= new DefaultMappingsRetriever(BackendUrl);

        /// <summary>
        /// The result is parallel to familyInstances: slot i holds the mapping for instance i.
        /// Service answers are placed by position, so the service must return one mapping per
        /// description in request order.
        /// </summary>
        public UpwMapping[] GetDefaultMappings(FamilyInstanceWrapper[] familyInstances)
        {
            var result = familyInstances.Select(TryGetStaticMapping).ToArray();

            // lookup the mappings for all components without an UpwComponentId
            // and update the return value with the results

            var missingMappingsFamilies = new List<FamilyInstanceWrapper>();
            var missingMappingsIndices = new List<int>();

            var index = 0;
            foreach (var mapping in result)
            {
                if (mapping is null)
                {
                    missingMappingsIndices.Add(index);
                    missingMappingsFamilies.Add(familyInstances[index]);
                }

                index++;
            }

            if (missingMappingsIndices.Any())
            {
                var componentDescriptions = missingMappingsFamilies.Select(GetFamilyDescription).ToArray();
                var mappings = GetDefaultMappingsUsingWebService(componentDescriptions).ToArray();

                var resultIndex = 0;
                foreach (var missingMappingsIndex in missingMappingsIndices)
                {
                    // resultIndex walks the service answers while missingMappingsIndices gives the
                    // original slots. For example, missing slots 1 and 4 receive answers 0 and 1.
                    result[missingMappingsIndex] = mappings[resultIndex];
                    resultIndex++;
                }
            }

            return result;
        }

        /// <summary>
        /// The first value seen for a name is stored even when empty. A later value replaces it
        /// only if it is non-empty and different. Type parameters are added before instance
        /// parameters, so a non-empty instance value overrides the type value.
        /// </summary>
        private static void AddParamIfNotEmpty(IDictionary<string, string> parameters, Parameter parameter)
        {
            var paramValue = parameter.AsValueString();
            if (!parameters.ContainsKey(parameter.Definition.Name))
                parameters.Add(parameter.Definition.Name, paramValue);
            else
                if(!string.IsNullOrEmpty(paramValue) && parameters[parameter.Definition.Name] != paramValue)
                    parameters[parameter.Definition.Name] = paramValue;
            
        }

        private static Parameter[] GetFamilyParameters(Element element)
        {
            var typeId = element.GetTypeId();
            var type = element.Document.GetElement(typeId) as ElementType;
            // An element without a type element gives no parameters.
            return type?.Parameters.OfType<Parameter>().ToArray() ?? [];
        }

        private UpwMapping[] GetDefaultMappingsUsingWebService(ComponentDescription[] descriptions)
            => _componentMapper.ApiV20MapTryGetUpwMappingsPost(descriptions.ToList()).ToArray();

        /// <summary>
        /// Each piping connector becomes a connection description keyed by its Id, with its
        /// connector type, flow direction and pipe system type as text fields. The component fields
        /// start with the family name and then take parameter display values.
        /// </summary>
        private ComponentDescription GetFamilyDescription(FamilyInstanceWrapper wrapper)
        {
            var connections = new List<ComponentConnectionDescription>();

            var connectors = wrapper.FamilyInstance.GetConnectors();
            foreach (var connector in connectors)
            {
                var connectionFields = new Dictionary<string, string>
                {
                    { "Id", connector.Id.ToString() },
                    { "ConnectorType", connector.ConnectorType.ToString() },
                    { "Direction", connector.AssignedFlowDirection.ToString() },
                    { "PipeSystemType", connector.PipeSystemType.ToString() }
                };

                connections.Add(new ComponentConnectionDescription(connector.Id.ToString(), connectionFields));
            }

            var fields = new Dictionary<string, string>
            {
                {FamilyNameFieldName, wrapper.FamilyInstance.GetFamilyId() }
            };
            foreach (var parameter in GetFamilyParameters(wrapper.FamilyInstance))
            {
                AddParamIfNotEmpty(fields, parameter);
            }
            foreach (var parameter in wrapper.FamilyInstance.Parameters.OfType<Parameter>())
            {
                AddParamIfNotEmpty(fields, parameter);
            }
                
            return new ComponentDescription(connections, ComponentDescription.ComponentTypeEnum.FamilyInstance, fields);
        }

        private UpwMapping TryGetMappingDataFromFamilyData(FamilyInstanceWrapper wrapper)
        {
            // Only type parameters are searched here, not instance parameters.
            var upwComponentIdParameter = GetFamilyParameters(wrapper.FamilyInstance).FirstOrDefault(p => p.Definition.Name == UpwComponentId);
            if (upwComponentIdParameter is null)
                return null;

            // we have found a UPW mapping definition inside the family data
            var upwComponentId = upwComponentIdParameter.AsValueString();
            if (string.IsNullOrWhiteSpace(upwComponentId))
                return null;

            var connectionMapping = new Dictionary<string, string>();

            var connectors = wrapper.FamilyInstance.GetConnectors();
            foreach (var connector in connectors)
            {
                var id = connector.Id.ToString();
                var description = connector.Description;
                // One connector without a description rejects the whole static mapping, so the cap
                // rule or the web service decides instead. A family with no piping connectors gets
                // an empty connection map.
                if (string.IsNullOrWhiteSpace(description) || string.IsNullOrWhiteSpace(id))
                    return null;

                connectionMapping[id] = description;
            }

            return new UpwMapping(upwComponentId, connectionMapping);
        }

        private UpwMapping TryGetSpecialMapping(FamilyInstanceWrapper wrapper)
        {
            var familyInstance = wrapper.FamilyInstance;

            // Only caps with exactly one piping connector get a fixed mapping. The component id
            // depends on the connector's pipe system type, and any other system type returns null,
            // so the web service is asked.
            if (familyInstance.IsCap())
            {
                var connectors = familyInstance.GetConnectors();
                if (connectors.Length != 1)
                    return null;

                var connector = connectors.Single();
                string upwComponentId;
                switch (connector.PipeSystemType)
                {
                    case PipeSystemType.DomesticColdWater:
                        upwComponentId = "ANSCHLUSSTEIL_PWC";
                        break;
                    case PipeSystemType.DomesticHotWater:
                        upwComponentId = "ANSCHLUSSTEIL_PWH";
                        break;
                    case PipeSystemType.Sanitary:
                        upwComponentId = "ANSCHLUSSTEIL_SW";
                        break;
                    default:
                        return null;
                }

                const string description = "Anschluss";
                var id = connector.Id.ToString();

                var connectionMapping = new Dictionary<string, string> { { id, description } };

                return new UpwMapping(upwComponentId, connectionMapping);
            }

            return null;
        }

        /// <summary>
        /// Family data takes precedence over the cap rule. Null from both marks the instance for
        /// the web service.
        /// </summary>
        private UpwMapping TryGetStaticMapping(FamilyInstanceWrapper wrapper)
            => TryGetMappingDataFromFamilyData(wrapper)
               ?? TryGetSpecialMapping(wrapper);
    }
}
