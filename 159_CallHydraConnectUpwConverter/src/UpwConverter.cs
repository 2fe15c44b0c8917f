/*
 * Assembles a UPW document from a Revit model: the pipes of each piping system, its family
 * instances grouped by medium, generated connectors on open pipe ends, and rooms. Before the
 * families are converted, default mappings are added and the selector is asked to supply mappings
 * for families not completely mapped for the trade; a null answer aborts with no document. The
 * collected components are then deduplicated and sorted by Id, and the rooms generated from the
 * document come before the rooms passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using CalHydraConnect.DimensioningService.ParameterTransferServices;
using CalHydraConnect.Services.Contracts.Components.Revit;
using CalHydraConnect.Services.FamilyMappings.Contract;
using CallHydraConnect.UpwConverter.Extensions;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using CallHydraConnect.UpwConverter.Implementation;
using CallHydraConnect.UpwConverter.Services;
using Talrovel.Api.CalHydra;
using Talrovel.Api.Upw;

namespace CallHydraConnect.UpwConverter;

public class UpwConverter
{
    private readonly FamilyMappingsController _familyMappingsController;
    private readonly IFamilyMappingsSelector _familyMappingsSelector;

    /// <summary>
    /// Built with the same controller instance that GetUpwDocument later updates with the selected
    /// mappings.
    /// </summary>
    private readonly UpwFamilyConverter _familyConverter;
    private readonly UpwPipeConverter   _pipeConverter;

    public UpwConverter(FamilyMappingsController familyMappingsController,
                        IFamilyMappingsSelector familyMappingsSelector)
    {
        _familyMappingsController = familyMappingsController;
        _familyMappingsSelector   = familyMappingsSelector;

        _familyConverter = new UpwFamilyConverter(_familyMappingsController);
        _pipeConverter   = new UpwPipeConverter();
    }

    public UpwDocument? GetUpwDocument(Document document,
                                       PipingSystemConverterItem[] pipingSystemConverterItems,
                                       IEnumerable<UpwRoom> upwRooms,
                                       CalHydraTrade trade)
    {
        List<UpwComponent> upwComponents = new List<UpwComponent>();
        // Pipe components are collected first; family components and connectors are appended later
        // into the same list.
        foreach (var item in pipingSystemConverterItems)
        {
            upwComponents.AddRange(GetPipesAsUpwComponents(item.PipingSystem, item.Medium));
        }
        IDictionary<UpwMedium, FamilyInstanceWrapper[]> source =
            pipingSystemConverterItems.GetMediumFamilyInstances();

        // Instances of all media are merged and deduplicated with the family comparer before
        // mappings are touched, so the selector is not asked twice for what the comparer treats as
        // one.
        FamilyInstanceWrapper[] familyInstances2 = source.SelectMany(kv => kv.Value).Distinct(new FamilyInstanceWrapperEqualFamilyComparer()).ToArray();

        // Runs before the completeness check, which is given the same controller.
        _familyMappingsController.AddDefaultMappings(familyInstances2);

        // Any result other than true, null included, counts as not completely mapped.
        var missingMappingFamilies = familyInstances2.Where(w => w.FamilyInstance.IsComponentOfFamilyCompletelyMapped(_familyMappingsController, trade, out _) != true)
        .ToArray();
        UnitsConversionService unitsConversionService = new UnitsConversionService();
        if (missingMappingFamilies.Any())
        {
            var missingFamilies = missingMappingFamilies.Select(w => w.FamilyInstance.ConvertToRevitFamily(unitsConversionService)
                                                          );
            var selectedMappings = _familyMappingsSelector.SelectFamilyMappings(missingFamilies, _familyMappingsController.FamilyMappings.Values);

            // A null selection ends the conversion and GetUpwDocument returns null with nothing
            // built.
            if (selectedMappings is null)
            {
                return null;
            }

            _familyMappingsController.UpdateMappings(selectedMappings);
        }
        foreach (var keyValuePair in source)
        {
            var  medium = keyValuePair.Key;
            var  familyInstances = keyValuePair.Value;
            
            // Null conversion results are filtered out before they are added.
            var familyUpwComponent =  _familyConverter
                                      .GetFamilyInstancesAsUpwComponents(familyInstances, medium)
                                      .Where(c => c is not null)
                                      .ToArray();


            upwComponents.AddRange(familyUpwComponent);
        }
        // The media are materialised with ToArray so that AddRange can grow the list during the
        // loop; each call sees a snapshot that already includes the connectors made for earlier
        // media.
        foreach (UpwMedium layerMedium in upwComponents.Select(c => c.Medium).Distinct().ToArray())
            upwComponents.AddRange(GenerateLayerVerbinder(upwComponents.ToArray(), layerMedium));
        RoomBookService roomBookService = new RoomBookService();

        // Dedups with UpwComponentEqualityComparer and orders by Id, so generated GUID connectors
        // are mixed in among the converted components by string order.
        UpwComponent[] finalComponents = upwComponents.Distinct(new UpwComponentEqualityComparer()).OrderBy(c => c.Id).ToArray();
        List<UpwRoom>? upwRoomList = roomBookService.GenerateUpwRooms(document);
        upwRoomList.AddRange(upwRooms);

        UpwDocument upwDocument = new UpwDocument(finalComponents, null,
                                                  null, upwRoomList.ToArray());


        return upwDocument;
    }

    /// <summary>
    /// A pipe connection is open when no connection of another pipe segment of the same medium, nor
    /// of any non-pipe component of any medium, lies within 0.001 of it on every axis. e.g. a pipe
    /// end at (1,2,3) with a fitting connection at (1,2,3.0005) is closed, but at (1,2,3.002) it is
    /// open. Pipe segments of other media are never compared.
    /// </summary>
    private UpwConnection[] FindOpenPipeConnections(UpwComponent[] components, UpwMedium medium)
    {
        UpwComponent?[] pipeSegments = components.Where(c => c.SymbolId == "PipeSegment" &&
                                                             c.Medium == medium).ToArray();
        List<UpwConnection> openConnections = new List<UpwConnection>();

        foreach (UpwComponent? pipeSegment in pipeSegments)
        {
            var connections = pipeSegments.Where(c => c != pipeSegment)
                                          .Concat(components.Where(c => c.SymbolId != "PipeSegment"))
                                          .SelectMany(c => c.Connections)
                                          .ToArray();

            foreach (var pipeSegmentConnection in pipeSegment.Connections!)
            {
                if (connections.All(c => !(Math.Abs(c.Position.X - pipeSegmentConnection.Position.X) < 0.001) ||
                                         !(Math.Abs(c.Position.Y - pipeSegmentConnection.Position.Y) < 0.001) ||
                                         !(Math.Abs(c.Position.Z - pipeSegmentConnection.Position.Z) < 0.001)))
                {
                    openConnections.Add(pipeSegmentConnection);
                }
            }
        }

        return openConnections.ToArray();
    }

    private UpwComponent[] GenerateLayerVerbinder(UpwComponent[] components, UpwMedium medium)
    {
        // Each open connection becomes its own CONNECTOR component with a single connection at the
        // same position and a new GUID id, so the ids differ on every run.
        var upwConnectors = FindOpenPipeConnections(components, medium).Select(c =>
                          new UpwComponent(Guid.NewGuid().ToString(), "CONNECTOR", medium, new[]
                                                                            {new UpwConnection("TStückExt1", new UpwPosition(c.Position.X, c.Position.Y, c.Position.Z), 0)}, null));

        return upwConnectors.ToArray();
    }

    /// <summary>
    /// Delegates to the pipe converter, which sets the medium on the pipes it returns.
    /// </summary>
    private UpwComponent[] GetPipesAsUpwComponents(PipingSystem pipingSystem, UpwMedium upwMedium)
    {
        return _pipeConverter.GetPipes(pipingSystem, upwMedium);
    }
}
