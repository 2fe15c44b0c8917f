/*
 * Builds a ParameterList from UPW components by reading each component's Id as a numeric Revit
 * element id, loading that family instance, and copying the values of its mapped Revit parameters,
 * converted to the target units, into component parameter objects. A component is skipped whole
 * when its id does not parse, the element is not a FamilyInstance, or its family name has no
 * mapping. Each parameter mapping contributes at most one value per component. The document,
 * mapping controller and units service are supplied at construction and shared by every component
 * in the loop.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using CalHydraConnect.DimensioningService.ParameterTransferServices;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using Talrovel.Api.ComponentParameter;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter;

public class ParameterListConverter
{
    private readonly Document _document;
    private readonly FamilyMappingsController _familyMappingsController;
    private readonly UnitsConversionService _unitsConversionService;
    /// <summary>
    /// Components whose Id must parse as a long to be resolved against the document; ids that do
    /// not parse are skipped in GetParameterList.
    /// </summary>
    private readonly UpwComponent[] _upwComponents;

    public ParameterListConverter(FamilyMappingsController familyMappingsController,
                                  UpwComponent[] upwComponents, Document document,
                                  UnitsConversionService unitsConversionService)
    {
        _familyMappingsController = familyMappingsController;
        _upwComponents            = upwComponents;
        _document                 = document;
        _unitsConversionService   = unitsConversionService;
    }

    public ParameterList GetParameterList()
    {
        // One factory serves both the parameter-info lookup by SymbolId and the final object
        // creation for every component.
        ComponentParameterObjectFactory? parameterFactory        = new ComponentParameterObjectFactory();
        List<ComponentParameterObject>?  componentParameterList = new List<ComponentParameterObject>();

        UnitsConversionService unitsConversionService = _unitsConversionService;

        foreach (UpwComponent? upwComponent in _upwComponents)
        {
            ElementId? elementId = TryConvertHandleToElementId(upwComponent.Id);

            if (elementId is null)
            {
                continue;
            }

            FamilyInstance? familyInstance = _document.GetElement(elementId) as FamilyInstance;

            if (familyInstance is null)
            {
                continue;
            }

            // Mappings are keyed by the family name of the instance's symbol, so all types of one
            // family share a mapping.
            if (!_familyMappingsController.FamilyMappings.TryGetValue(familyInstance.Symbol.Family.Name,
                                                                      out var revitFamilyMapping))
            {
                continue;
            }

            CalHydraConnect.Services.FamilyMappings.Contract.ParameterMapping[] parameterMappings =
                revitFamilyMapping.ParameterMappings;

            List<KeyValuePair<string, object>>? parameters = new List<KeyValuePair<string, object>>();

            // The infos depend only on the component's SymbolId, so they are fetched once per
            // component and matched by Name against each mapping's ComponentPropertyId.
            ComponentParameterInfo[]? componentParameterInfos =
                parameterFactory.TryGetComponentParameterInfos(upwComponent.SymbolId).ToArray();

            foreach (CalHydraConnect.Services.FamilyMappings.Contract.ParameterMapping? parameterMapping in
                     parameterMappings)
            {
                // Parameters are walked in reverse, and the break below stops at the first match,
                // so when several parameters share a definition name the one enumerated last is
                // used.
                foreach (Parameter parameter in familyInstance.Parameters.Cast<Parameter>().Reverse())
                {
                    if (parameter.Definition.Name != parameterMapping.FamilyParameterId)
                    {
                        continue;
                    }

                    ComponentParameterInfo? componentParameterInfo =
                        componentParameterInfos.FirstOrDefault(pi => pi.Name == parameterMapping
                                                                     .ComponentPropertyId);

                    // This lookup does not depend on the parameter, so when the property id is
                    // unknown every further parameter of the same name is skipped too, and the
                    // mapping adds nothing.
                    if (componentParameterInfo is null)
                    {
                        continue;
                    }

                    // Whatever the conversion returns, null included, is added under the property
                    // id.
                    object? talrovelConvertedValue =
                        unitsConversionService.TryConvertToTalrovelUnit(componentParameterInfo.Unit, parameter)!;

                    KeyValuePair<string, object> parameterKey = new KeyValuePair<string, object>(parameterMapping
                                                                    .ComponentPropertyId,
                                                                talrovelConvertedValue);

                    parameters.Add(parameterKey);

                    // Stops after the first matching parameter, keeping at most one value per
                    // mapping.
                    break;
                }
            }

            // A null result drops the component from the list; the other components are still
            // converted.
            ComponentParameterObject? component =
                parameterFactory.TryCreateComponentParameterObject(upwComponent.SymbolId, upwComponent.Id, parameters);

            if (component is not null)
            {
                componentParameterList.Add(component);
            }
        }

        return new ParameterList(componentParameterList.ToArray());
    }

    /// <summary>
    /// Returns null for any handle that does not parse as a long, e.g. "12345" gives element id
    /// 12345 and "abc" gives null.
    /// </summary>
    public ElementId? TryConvertHandleToElementId(string handle)
    {
        if (!long.TryParse(handle, out long id))
        {
            return null;
        }

        return CalHydraConnect.DimensioningService.RevitApiAbstraction.RevitApiAbstraction.CreateElementId(id);
    }
}
