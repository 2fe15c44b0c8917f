/*
 * Builds an analysis model of one room from its bounding box and the entities found in it or on
 * it. The constructor first derives the four sides, which every later step depends on. It then
 * turns segment entities, shaft lines and the two-point entities lying on the box into RbzLine
 * objects, each classified against those sides. Finally it collects the inside entities that have
 * connections as RbzComponent entries. ConnectedRooms starts empty and nothing here fills it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzRoom : RbzBase
    {
        /// <summary>
        /// Sides must exist before any RbzLine is made, because RbzLine and RbzPoint classify
        /// against them.
        /// </summary>
        public RbzRoom(
            RbzRoomInfo rbzRoomInfo,
            BoundingBox boundingBox,
            IEnumerable<RohrsegmentEntity> rohrsegmentEntities,
            IEnumerable<RohrnetzEntity> insideRohrnetzEntities,
            IEnumerable<RohrnetzEntity> onBoundingBoxRohrnetzEntities,
            IEnumerable<CadLine> shaftLines,
            IComponentRepository bauteilRepository)
        {
            RbzRoomInfo = rbzRoomInfo;
            RbzLines = new List<RbzLine>();
            ConnectedRooms = new List<RbzRoom>();
            BoundingBox = boundingBox;
            RohrsegmentEntities = rohrsegmentEntities.ToList();
            // Only inside entities are kept here and turned into components. Entities on the box
            // are used only to build lines.
            RohrnetzEntities = insideRohrnetzEntities.ToList();
            CreateSides(boundingBox);
            AddRbzLines(RohrsegmentEntities);
            AddRbzShaftLines(shaftLines);
            AddRbzBauteilLines(onBoundingBoxRohrnetzEntities);
            CreateRbzBauteile(RohrnetzEntities,bauteilRepository);
        }

        public BoundingBox BoundingBox { get; }
        /// <summary>
        /// Sides in Order: West, North, East, South.
        /// </summary>
        public RbzSide[] Sides { get; private set; }
        public List<RbzLine> RbzLines { get; }
        public List<RbzComponent> RbzComponents { get; private set; }
        public List<RohrsegmentEntity> RohrsegmentEntities { get; }
        public List<RohrnetzEntity> RohrnetzEntities { get; }
        public List<RbzRoom> ConnectedRooms { get; }
        public RbzRoomInfo RbzRoomInfo { get; }

        /// <summary>
        /// Falls back to OriginalSymbolId when SymbolId is blank and skips BOGEN_RUNDUNG. A
        /// component is marked built-in only if the repository returns an entry whose symbol flags
        /// contain buildin, and only entities that have connections are kept.
        /// </summary>
        private void CreateRbzBauteile(IEnumerable<RohrnetzEntity> rohrnetzEntities,IComponentRepository bauteilRepository)
        {
            RbzComponents= new List<RbzComponent>();
            foreach (var rohrnetzBaseEntity in rohrnetzEntities)
            {
                var symbolId = rohrnetzBaseEntity.SymbolId;
                
                if (string.IsNullOrWhiteSpace(symbolId))
                {
                    symbolId = rohrnetzBaseEntity.OriginalSymbolId;
                }
                if (symbolId == "BOGEN_RUNDUNG")
                {
                    continue;
                }
                
                // A missing entry is tolerated, because the null-conditional check below then
                // leaves isBuildIn false.
                var bauteilstammdatenEntry = bauteilRepository.TryGetComponent(new BauteilLibrary.Model.ComponentId(symbolId));

                var isBuildIn = false;
                if (bauteilstammdatenEntry?.Symbol.Flags.Contains("buildin") == true)
                {
                    isBuildIn = true;
                }
               

                if (rohrnetzBaseEntity.Connections.Any())
                {
                    var rbzComponent = new RbzComponent(rohrnetzBaseEntity, isBuildIn,symbolId);
                    RbzComponents.Add(rbzComponent);
                }
                

            }
        }

        private void AddRbzLines(IEnumerable<RohrsegmentEntity> rohrsegmentEntities)
        {
            foreach (var rohrsegmentEntity in rohrsegmentEntities)
            {
                // Each segment's CAD object must be a CadLine, since its layer is read from it
                // directly.
                var cadLine = rohrsegmentEntity.GetCadObject() as CadLine;
                var layer = cadLine.LayerID;
                RbzLine rbzLine = new RbzLine(this, cadLine,layer);
                RbzLines.Add(rbzLine);
            }
        }
        private void AddRbzShaftLines(IEnumerable<CadLine> cadLines)
        {
            foreach (var cadLine in cadLines)
            {
                var layer = cadLine.LayerID;
                RbzLine rbzLine = new RbzLine(this, cadLine,layer);
                RbzLines.Add(rbzLine);
            }
        }
        private void AddRbzBauteilLines(IEnumerable<RohrnetzEntity> bauteile)
        {
            foreach (var bauteil in bauteile)
            {
                // Each entity here needs at least two connections. The line runs between the first
                // two connection points, takes the layer of the first connection and carries the
                // entity's handle, since there is no CadLine.
                var startConnection = ((RohrnetzBaseEntity) bauteil).Connections[0];
                var layer = startConnection.LayerID;
                var endConnection=((RohrnetzBaseEntity)bauteil).Connections[1];
                LineSegment3d lineSegment3d=new LineSegment3d(startConnection.VerbindungsPunkt,endConnection.VerbindungsPunkt);
                var rbzLine=new RbzLine(this,lineSegment3d,layer, bauteil.Handle);
                RbzLines.Add(rbzLine);
            }
        }

        /// <summary>
        /// Removes the first matching line and does nothing if the line is not in the list.
        /// </summary>
        public void RemoveRbzLine(RbzLine rbzLine)
        {
            RbzLines.Remove(rbzLine);
        }

        /// <summary>
        /// Labels the box segments by their position, so the documented West, North, East, South
        /// order follows the order that GetLineSegments returns.
        /// </summary>
        private void CreateSides(BoundingBox boundingBox)
        {
            var lineSegments = boundingBox.GetLineSegments();
            Sides=new[]
            {
                new RbzSide(lineSegments[0],SideDirection.West),
                new RbzSide(lineSegments[1],SideDirection.North),
                new RbzSide(lineSegments[2],SideDirection.East),
                new RbzSide(lineSegments[3],SideDirection.South)
            };
        }

        public override void RemoveFromDrawing(CadApi.IDrawing cadDocument)
        {
            throw new NotImplementedException();
        }
    }
}
