/*
 * Turns a captured room into its CntRoom counterpart. The room's box becomes a CntBoundingBox,
 * each boundary intersection on a requested pipe layer becomes a side connection, and each
 * component becomes a CntComponent. Component flags and connection layers come from looking up the
 * symbol ID in the component repository. A logical-to-CAD layer dictionary, built once in the
 * constructor, translates the layer names that a connection may attach to. Components with no
 * repository entry are still added, just without flags or connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.Services;

public class RbzRoomToCntRoomConverterService
{
    private readonly IComponentRepository _bauteilRepository;
    /// <summary>
    /// Keys are logical layer IDs as lowercase strings and values are CAD layer IDs; lookups
    /// lowercase their input, so matching ignores case.
    /// </summary>
    private readonly Dictionary<string, string> _connectionLayerMapping;

    public RbzRoomToCntRoomConverterService(IComponentRepository bauteilRepository)
    {
        _bauteilRepository = bauteilRepository;
        _connectionLayerMapping = new Dictionary<string, string>();
        foreach (LogicalLayer logicalLayer in LogicalLayers.Instance.RegisteredLayers)
        {
            // Dictionary.Add throws if two registered layers lowercase to the same ID.
            _connectionLayerMapping.Add(logicalLayer.TalrovelID.ToString().ToLower(), logicalLayer.CadLayerID);
        }
    }

    private bool HasPropertyWithTrueValue(IComponent component, string property)
    {
        string propertyValue = component.ComponentData.GetPropertyValue(property);
        // Null counts as false; the comparison ignores case, so "TRUE" or "True" passes, while "1"
        // or "yes" do not.
        return propertyValue != null && propertyValue.Equals("true", StringComparison.InvariantCultureIgnoreCase);
    }
    private bool HasPropertyWithValue(IComponent component, string property, string expectedValue)
    {
        string propertyValue = component.ComponentData.GetPropertyValue(property);
        return propertyValue != null && propertyValue.Equals(expectedValue, StringComparison.InvariantCultureIgnoreCase);
    }

    public CntRoom ConvertToCntRoom(RbzRoom rbzRoom, string[] pipeLayers)
    {
        // Arguments are the left x, right x, bottom y and top y of the room box.
        CntRoom cntRoom = new CntRoom(new CntBoundingBox(rbzRoom.BoundingBox.BottomLeft.X,
            rbzRoom.BoundingBox.BottomRight.X,
            rbzRoom.BoundingBox.BottomLeft.Y,
            rbzRoom.BoundingBox.TopLeft.Y))
        {
            CntComponents = new List<CntComponent>()
        };

        foreach (RbzLine rbzRoomLine in rbzRoom.RbzLines)
        {
            // A Throughout line marks every side connection it produces as through-going.
            bool isThroughOut = rbzRoomLine.RbzLineType == RbzLineType.Throughout;
            foreach (RbzPointDirection rbzPointDirection in rbzRoomLine.IntersectionDirectionPoints)
            {
                // Intersection points on layers not in pipeLayers are dropped; Contains compares
                // strings exactly, so the match is case-sensitive.
                if (pipeLayers.Contains(rbzPointDirection.Layer))
                {
                    // North maps to the top list, East to right, South to bottom and West to left;
                    // any other direction is dropped.
                    switch (rbzPointDirection.Side.SideDirection)
                    {
                        case SideDirection.North:
                            cntRoom.CntTopSideConnections.Add(
                                new CntSideConnection(rbzPointDirection.Point, rbzPointDirection.Layer,
                                    rbzPointDirection.CadLineHandle, isThroughOut));
                            break;
                        case SideDirection.East:
                            cntRoom.CntRightSideConnections.Add(
                                new CntSideConnection(rbzPointDirection.Point, rbzPointDirection.Layer,
                                    rbzPointDirection.CadLineHandle, isThroughOut));
                            break;
                        case SideDirection.South:
                            cntRoom.CntBottomSideConnections.Add(
                                new CntSideConnection(rbzPointDirection.Point, rbzPointDirection.Layer,
                                    rbzPointDirection.CadLineHandle, isThroughOut));
                            break;
                        case SideDirection.West:
                            cntRoom.CntLeftSideConnections.Add(
                                new CntSideConnection(rbzPointDirection.Point, rbzPointDirection.Layer,
                                    rbzPointDirection.CadLineHandle, isThroughOut));
                            break;
                    }
                }
            }
        }

        foreach (RbzComponent rbzComponent in rbzRoom.RbzComponents)
        {
            // Only a block reference supplies a position here; any other CAD object, or none,
            // places the component at the origin.
            CadBlockReference? blockReference = rbzComponent.RohrnetzEntity.GetCadObject() as CadBlockReference;
            Point3d cntPosition = blockReference?.Position ?? Point3d.Origin;

            CntComponent cntComponent = new CntComponent(rbzComponent.SymolId,
                rbzComponent.RohrnetzEntity.Handle.ToString(),
                rbzComponent.IsBuildInBauteil,
                cntPosition);

            BoundingBox symbolBoundingBox = rbzComponent.RohrnetzEntity.GetBoundingBox();
            
            // The component is added before the repository lookup, so a component whose symbol ID
            // is unknown still appears in the room, with no flags or connections set.
            cntRoom.CntComponents.Add(cntComponent);

            var cadLayers = new List<string>();
            IComponent bauteil = _bauteilRepository.TryGetComponent(new Talrovel.Core.BauteilLibrary.Model.ComponentId(rbzComponent.SymolId));
            if (bauteil != null)
            {
                cntComponent.IstBodengleich = HasPropertyWithTrueValue(bauteil, "IstBodengleich");
                cntComponent.IstTrinkwassererwärmer = HasPropertyWithTrueValue(bauteil, "IstTwe");
                cntComponent.IstDoppeldosenKompatibel = HasPropertyWithValue(bauteil, "StandardAnbindeArt", "Wandscheibe");
                cntComponent.IstThermotrennerKompatibel = HasPropertyWithTrueValue(bauteil, "HatWandarmatur");
                // The component counts as hygienically optimisable if the hygiene-flush flag is
                // true or the consumer variant is Urinal or WC.
                cntComponent.IstHygienischOptimierbar = HasPropertyWithTrueValue(bauteil, "IstHygienespülung") || HasPropertyWithValue(bauteil, "VerbraucherVariante", "Urinal") || HasPropertyWithValue(bauteil, "VerbraucherVariante", "WC");
                // For a labelling component, every unmapped attachable layer resolves to the
                // entity's own layer, and the "all" keyword is then never checked.
                var hatBeschriftungsbauteil = HasPropertyWithTrueValue(bauteil, "Beschriftungsbauteil");

                CadEntityConnection[] connections = rbzComponent.RohrnetzEntity.Connections;

                // A symbol without layers leaves cadLayers empty, so an "all" connection then
                // accepts no layers.
                if (bauteil.Symbol.Layers != null)
                {
                    cadLayers = bauteil.Symbol.Layers.ToList();
                }

                cntComponent.ComponentConnections = new List<CntComponentConnection>();
                foreach (CadEntityConnection connection in connections)
                {
                    List<string> acceptedCadLayers = new List<string>();
                    bool useEverything = false;
                    // Each mapped name is added once; for a labelling component, the entity layer
                    // is added once per unmapped name.
                    foreach (string connectionsAnschliessbareLayer in connection.AnschliessbareLayer)
                    {
                        if (_connectionLayerMapping.TryGetValue(connectionsAnschliessbareLayer.ToLower(), out var cadLayerName))
                        {
                            if (!acceptedCadLayers.Contains(cadLayerName))
                            {
                                acceptedCadLayers.Add(cadLayerName);
                            }
                        }
                        else
                        {
                            if (hatBeschriftungsbauteil)
                            {
                                acceptedCadLayers.Add(rbzComponent.RohrnetzEntity.Layer);
                            }
                            else if (connectionsAnschliessbareLayer.ToLower() == "all")
                            {
                                useEverything = true;
                            }
                        }
                    }

                    // "all" discards whatever was collected and instead accepts the symbol's own
                    // layers, each translated through the same logical-to-CAD mapping; symbol
                    // layers that are not logical IDs are skipped, so symbol layers [a, b] with
                    // only a mapped give one accepted layer.
                    if (useEverything)
                    {
                        acceptedCadLayers.Clear();
                        foreach (var cadLayer in cadLayers)
                        {
                            if (_connectionLayerMapping.TryGetValue(cadLayer.ToLower(), out var cadLayerName))
                            {
                                acceptedCadLayers.Add(cadLayerName);
                            }
                        }
                    }


                    // Every connection of a component gets the same symbol ID and the same symbol
                    // bounding box, in left, right, bottom, top order.
                    CntComponentConnection cntComponentConnection = new CntComponentConnection()
                    {
                        AcceptedLayers = acceptedCadLayers.ToArray(),
                        Position = new Point3d(connection.VerbindungsPunkt.ToArray()),
                        ParentCntComponent = cntComponent,
                        SymbolId = rbzComponent.SymolId,
                        SymbolBoundingBox = new CntBoundingBox(symbolBoundingBox.BottomLeft.X, symbolBoundingBox.BottomRight.X, symbolBoundingBox.BottomLeft.Y, symbolBoundingBox.TopLeft.Y)
                    };
                    cntComponent.ComponentConnections.Add(cntComponentConnection);
                }
            }
        }

        return cntRoom;
    }
}
