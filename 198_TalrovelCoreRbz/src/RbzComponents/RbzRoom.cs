/*
 * Builds the analysis model of one room from its bounding box. The order in the constructor
 * matters: Sides and BoundingBox must be set before any RbzLine is made, because every RbzLine and
 * RbzPoint reads them from this room. Lines come from pipe segments, shaft lines and the span
 * between the connections of each component on the box. After that, the components inside the room
 * become RbzComponents. An RbzLine that finds more than two hits throws, which aborts building the
 * room.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzRoom:RbzBase
    {
        public RbzRoom(RbzRoomInfo rbzRoomInfo, BoundingBox boundingBox, IEnumerable<RohrsegmentEntity> rohrsegmentEntities, IEnumerable<RohrnetzEntity> insideRohrnetzEntities, IEnumerable<RohrnetzEntity> onBoundingBoxRohrnetzEntities, IEnumerable<CadLine> shaftLines, IComponentRepository bauteilRepository)
        {
            RbzRoomInfo = rbzRoomInfo;
            // Created before the Add methods run, because they append to this list.
            RbzLines = new List<RbzLine>();
            ConnectedRooms = new List<RbzRoom>();
            BoundingBox = boundingBox;
            RohrsegmentEntities = rohrsegmentEntities.ToList();
            RohrnetzEntities = insideRohrnetzEntities.ToList();
            CreateSides(boundingBox);
            AddRbzLines(RohrsegmentEntities);
            AddRbzShaftLines(shaftLines);
            AddRbzBauteilLines(onBoundingBoxRohrnetzEntities);
            CreateRbzBauteile(RohrnetzEntities, bauteilRepository);
        }

        public BoundingBox BoundingBox { get; }
        public RbzSide[] Sides { get; private set; }

        public List<RbzLine> RbzLines { get; }

        public List<RbzComponent> RbzComponents { get; private set; }
        public List<RohrsegmentEntity> RohrsegmentEntities { get; }
        public List<RohrnetzEntity> RohrnetzEntities { get; }
        public List<RbzRoom> ConnectedRooms { get; }
        public RbzRoomInfo RbzRoomInfo { get; }

        /// <summary>
        /// Falls back to OriginalSymbolId when SymbolId is blank. A component counts as built-in
        /// only when the repository finds it and its symbol flags contain "buildin", so an unknown
        /// symbol counts as not built-in.
        /// </summary>
        private void CreateRbzBauteile(IEnumerable<RohrnetzEntity> rohrnetzEntities, IComponentRepository bauteilRepository)
        {
            RbzComponents = new List<RbzComponent>();
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                var symboleId = rohrnetzEntity.SymbolId;
                if (string.IsNullOrWhiteSpace(symboleId))
                {
                    symboleId = rohrnetzEntity.OriginalSymbolId;
                }
                IComponent bauteil = bauteilRepository.TryGetComponent(new ComponentId(symboleId));
                bool isBuildInBauteil = false;
                if (bauteil!=null&&bauteil.Symbol.Flags.Contains("buildin"))
                {
                    isBuildInBauteil = true;
                }
                var rbzBauTeil = new RbzComponent(rohrnetzEntity, isBuildInBauteil,symboleId);
                RbzComponents.Add(rbzBauTeil);
            }
        }

        private void AddRbzLines(IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
        {
            foreach (var item in rohrsegmentEntities)
            {
                // Each segment's CAD object has to be a CadLine, and that line's layer becomes the
                // RbzLine's layer.
                var cadLine = item.GetCadObject() as CadLine;
                var layer = cadLine.LayerID;
                var rbzLine = new RbzLine(this, cadLine, layer);
                RbzLines.Add(rbzLine);
            }
        }

        private void AddRbzShaftLines(IEnumerable<CadLine> cadLines)
        {
            foreach (var l in cadLines)
            {
                var layer = l.LayerID;
                var rbzLine = new RbzLine(this, l, layer);
                RbzLines.Add(rbzLine);
            }
        }
        /// <summary>
        /// Each component on the box is represented by the straight segment between its first two
        /// connection points, using the first connection's layer and the component's handle, so
        /// each component needs at least two connections.
        /// </summary>
        private void AddRbzBauteilLines(IEnumerable<RohrnetzEntity> rohrnetzEntities)
        {
            foreach (var bauteil in rohrnetzEntities)
            {
                var sd = bauteil.Connections[0];
                var layer = sd.LayerID;
                var se = bauteil.Connections[1];
                var seg = new LineSegment3d(sd.VerbindungsPunkt, se.VerbindungsPunkt);
                var rbzLine = new RbzLine(this, seg, layer, bauteil.Handle);
                RbzLines.Add(rbzLine);
            }
        }

        public void RemoveRbzLine(RbzLine rbzLine)
        {
            RbzLines.Remove(rbzLine);
        }

        /// <summary>
        /// Sides are assigned by position: segment 0 is west, 1 north, 2 east and 3 south, so the
        /// order returned by GetLineSegments decides each side's compass label.
        /// </summary>
        private void CreateSides(BoundingBox boundingBox)
        {
            var lines = boundingBox.GetLineSegments();
            Sides = new[]
            {
                new RbzSide(lines[0], SideDirection.West),
                new RbzSide(lines[1], SideDirection.North),
                new RbzSide(lines[2], SideDirection.East),
                new RbzSide(lines[3], SideDirection.South),
            };
        }
        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Draws the room's box in red on the temporary layer.
        /// </summary>
        public override void DebugVisualize(IDrawing cadDocument)
        {
            var cadline = new CadPolyLine(BoundingBox.TopLeft, BoundingBox)
            {
                Format = new CadFormat(Core.CadApi.CadFormat.CadColors.Red, lineType: null, lineWeight: null),
                LayerID = "TalrovelTemporaryLayerId"
            };
            cadDocument.CadObjects.Add(cadline);
        }
    }
}
