/*
 * Converts an RbzRoom into a CntRoom. The room box becomes a CntBoundingBox, and each line's
 * intersection points become side connections sorted by compass side. Each component becomes a
 * CntComponent whose connections carry the CAD layers they may join. Layer names are resolved
 * through a lowercase map from each registered logical layer's TalrovelID to its CadLayerID, built
 * once in the constructor; component data comes from the repository passed in.
 */
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.Rbz.Cnt;
using Talrovel.Core.Rbz.RbzComponents;
using System.Linq;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;

namespace Talrovel.Core.Rbz.Services
{
    public class RbzRoomToCntRoomConverterService
    {
        private readonly IComponentRepository _bauteilRepository;

        /// <summary>
        /// Keys are lowercased TalrovelID strings, so lookups below lowercase their input too;
        /// values are CAD layer IDs.
        /// </summary>
        private readonly Dictionary<string, string>
            _connectionLayerMapping;

        /// <summary>
        /// Dictionary.Add throws if two registered layers give the same lowercased ID. Layers
        /// registered after construction are not in the map.
        /// </summary>
        public RbzRoomToCntRoomConverterService(IComponentRepository bauteilRepository)
        {
            _bauteilRepository = bauteilRepository;

            _connectionLayerMapping = new Dictionary<string, string>();
            foreach (LogicalLayer value in LogicalLayers.Instance.RegisteredLayers)
            {
                _connectionLayerMapping.Add(value.TalrovelID.ToString().ToLower(), value.CadLayerID);
            }
        }

        /// <summary>
        /// The CntBoundingBox takes X from BottomLeft and BottomRight and Y from BottomLeft and
        /// TopLeft of the room box. Components that TryGetComponent does not find are still added
        /// but get no connections or IstBodengleich value here.
        /// </summary>
        public CntRoom ConvertToCntRoom(RbzRoom rbzRoom)
        {
            CntRoom cntRoom = new CntRoom(
                new CntBoundingBox(rbzRoom.BoundingBox.BottomLeft.X, rbzRoom.BoundingBox.BottomRight.X,
                    rbzRoom.BoundingBox.BottomLeft.Y, rbzRoom.BoundingBox.TopLeft.Y))
            {
                CntComponents = new List<CntComponent>(),
            };

            foreach (var rbzLine in rbzRoom.RbzLines)
            {
                // Each connection point inherits the Throughout flag of its line.
                var isThroughout = rbzLine.RbzLineType == RbzLineType.Throughout;

                foreach (var rbzConnectionPoint in rbzLine.IntersectionDirectionPoints)
                {
                    // North, East, South and West map to the top, right, bottom and left lists;
                    // with no default case, points with any other side direction are dropped.
                    switch (rbzConnectionPoint.Side.SideDirection)
                    {
                        case SideDirection.North:
                            cntRoom.CntTopSideConnections.Add(new CntSideConnection(rbzConnectionPoint.Point,
                                rbzConnectionPoint.Layer, rbzConnectionPoint.CadLineHandle, isThroughout));
                            break;
                        case SideDirection.East:
                            cntRoom.CntRightSideConnections.Add(new CntSideConnection(rbzConnectionPoint.Point,
                                rbzConnectionPoint.Layer, rbzConnectionPoint.CadLineHandle, isThroughout));
                            break;
                        case SideDirection.South:
                            cntRoom.CntBottomSideConnections.Add(new CntSideConnection(rbzConnectionPoint.Point,
                                rbzConnectionPoint.Layer, rbzConnectionPoint.CadLineHandle, isThroughout));
                            break;
                        case SideDirection.West:
                            cntRoom.CntLeftSideConnections.Add(new CntSideConnection(rbzConnectionPoint.Point,
                                rbzConnectionPoint.Layer, rbzConnectionPoint.CadLineHandle, isThroughout));
                            break;
                    }
                }
            }

            foreach (var rbzComponent in rbzRoom.RbzComponents)
            {
                // The component is added before the repository lookup, so it appears in the room
                // either way; the entity handle is stored as text.
                var cntComponent = new CntComponent(rbzComponent.SymolId, rbzComponent.RohrnetzEntity.Handle.ToString(), rbzComponent.IsBuildInBauteil);
                var boundingBox = rbzComponent.RohrnetzEntity.GetBoundingBox();

                cntRoom.CntComponents.Add(cntComponent);

                List<string> allowedLayerOfCurrrentBauteil = new List<string>();

                var componentFromRepository = _bauteilRepository.TryGetComponent(new ComponentId(rbzComponent.SymolId));
                if (componentFromRepository != null)
                {
                    // Gleiches Bodenniveau
                    var istBodengleichAsString =
                        componentFromRepository.ComponentData.GetPropertyValue("IstBodengleich");
                    // A missing property leaves IstBodengleich unchanged; otherwise only the text
                    // true, in any case, gives true.
                    if (istBodengleichAsString != null)
                        cntComponent.IstBodengleich = istBodengleichAsString.ToLower() == "true";

                    var tempConnections = rbzComponent.RohrnetzEntity.Connections;

                    // Without symbol layers the list stays empty, so an all entry then yields no
                    // accepted layers.
                    if (componentFromRepository.Symbol.Layers != null)
                        allowedLayerOfCurrrentBauteil = componentFromRepository.Symbol.Layers.ToList();

                    cntComponent.ComponentConnections = new List<CntComponentConnection>();
                    foreach (var tempConnection in tempConnections)
                    {
                        List<string> allowedLayer = new List<string>();
                        bool isAll = false;
                        // Each name is lowercased and looked up first in the map. Known names add
                        // their CAD layer once, an unmapped all in any case sets the flag, and
                        // other names are ignored.
                        foreach (var layerString in tempConnection.AnschliessbareLayer)
                        {
                            if (_connectionLayerMapping.TryGetValue(layerString.ToLower(), out var cadLayer))
                            {
                                if (!allowedLayer.Contains(cadLayer))
                                    allowedLayer.Add(cadLayer);
                            }
                            else if (layerString.ToLower() == "all")
                                isAll = true;
                        }

                        // An all entry replaces the layers found so far with the mapped symbol
                        // layers, without removing duplicates; symbol layers missing from the map
                        // are dropped. Example: AnschliessbareLayer [x, All] with symbol layers
                        // [A, B], where only A is registered, gives [CadLayerID of A].
                        if (isAll)
                        {
                            allowedLayer.Clear();
                            foreach (var layerInUse in allowedLayerOfCurrrentBauteil)
                            {
                                if (_connectionLayerMapping.TryGetValue(layerInUse.ToLower(), out var cadLayer))
                                {
                                    allowedLayer.Add(cadLayer);
                                }
                            }
                        }
                        // Every connection of one component gets the same SymbolBoundingBox, built
                        // from the entity's bounding box in the same way as the room box.
                        CntComponentConnection componentConnection = new CntComponentConnection
                        {
                            AcceptedLayers = allowedLayer.ToArray(),
                            Position = new Teigha.Geometry.Point3d(tempConnection.VerbindungsPunkt.ToArray()),
                            ParentCntComponent = cntComponent,
                            SymbolId = rbzComponent.SymolId,
                            SymbolBoundingBox =
                             new CntBoundingBox(boundingBox.BottomLeft.X, boundingBox.BottomRight.X, boundingBox.BottomLeft.Y, boundingBox.TopLeft.Y)
                        };

                        cntComponent.ComponentConnections.Add(componentConnection);
                    }

                }
            }

            return cntRoom;
        }

    }
}
