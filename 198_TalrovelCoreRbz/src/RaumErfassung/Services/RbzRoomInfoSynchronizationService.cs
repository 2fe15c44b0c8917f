/*
 * Collects the room infos offered for a drawing, depending on its type, and lets the caller narrow
 * them to the editor's current selection. For RBZ drawings it runs the room entity factory, which
 * converts raw room shapes first, and passes the entities to RbzConnectedRoomsInfoFactory to build
 * the infos. For room-zone drawings it converts closed polylines and rectangles on the room layer
 * into RoomPlanSymbol objects, then gives each room the floor whose bounding box contains all its
 * points, falling back to the floor stored on the room. Results are sorted by building, floor and
 * room number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzRoomInfoSynchronizationService
    {
        /// <summary>
        /// Used here for the closed-polyline test on room-zone drawings.
        /// </summary>
        public static readonly Tolerance Tolerance = new Tolerance(0.001, 0.001);

        private const string RoomLayer = "DEND_RAUM";

        public IEnumerable<RbzRoomInfo> GetAvailableRoomInfos(IDrawing drawing)
        {
            List<RbzRoomInfo> roomInfos;

            switch (drawing.DrawingInfo.DrawingType)
            {
                case DrawingType.Rbz:
                    var roomEntityFactory = new RbzRoomEntityFactory(drawing);
                    var roomInfoFactory = new RbzConnectedRoomsInfoFactory();

                    // ignoreAutomaticUpdate is true so rooms with AutomaticUpdate off are listed
                    // too; the call also erases and replaces convertible shapes on the RBZ room
                    // layer.
                    var roomEntities = roomEntityFactory.CreateRbzRoomEntities(true).ToList();

                    roomInfoFactory.CreateConnectedRoomsInfosFromRoomEntities(roomEntities, out roomInfos);
                    break;

                case DrawingType.RoomZones:
                    var entityRepository = drawing.GetEntityRepository();
                    var etagenEntities = entityRepository.GetEntities<EtagenEntity>().ToArray();
                    var roomPlanEntities = entityRepository.GetEntities<RoomPlanEntity>().ToList();

                    // Every object on the room layer is examined; those already tagged RoomPlan
                    // are skipped so existing room plans are not recreated.
                    foreach (var cadObject in drawing.CadObjects.GetCadObjects())
                    {
                        if (cadObject.LayerID != RoomLayer)
                        {
                            continue;
                        }

                        RoomPlanSymbol newRoomPlanSymbol;

                        if (cadObject is CadPolyLine cadPolyLine)
                        {
                            // Fewer than three points cannot enclose an area, and open polylines
                            // are rejected below using the 0.001 tolerance.
                            if (cadPolyLine.GetPoints().Length < 3)
                            {
                                continue;
                            }

                            if (cadObject.XData.ObjectType == "RoomPlan")
                            {
                                continue;
                            }

                            if (!cadPolyLine.PolylineCurve3d.IsClosed(Tolerance))
                            {
                                continue;
                            }

                            newRoomPlanSymbol = new RoomPlanSymbol(cadPolyLine.GetPoints());
                        }
                        else if (cadObject is CadRect cadRect)
                        {
                            if (cadRect.XData.ObjectType == "RoomPlan")
                            {
                                continue;
                            }

                            newRoomPlanSymbol = new RoomPlanSymbol(cadRect.BoundingBox.AsPointArray());
                        }
                        else
                        {
                            continue;
                        }

                        // Conversion erases the source object, so the new entity joins the
                        // existing ones in the list read below.
                        var roomPlanEntity = CreateRoomPlanEntity(drawing, cadObject, newRoomPlanSymbol);

                        roomPlanEntities.Add(roomPlanEntity);
                    }

                    roomInfos = new List<RbzRoomInfo>();

                    foreach (var roomEntity in roomPlanEntities)
                    {
                        var cadObject = roomEntity.GetCadObject();

                        // Only polyline-backed room plans produce infos, because the floor lookup
                        // and the info both use the polyline's points.
                        if (!(cadObject is CadPolyLine cadPolyline))
                        {
                            continue;
                        }

                        var matchingEtagen = TryFindMatchingEtagenEntity(etagenEntities, cadPolyline);

                        string geschossName;
                        int geschossNummer;

                        // A floor found by geometry overrides what is stored on the entity;
                        // without a containing floor the stored values are kept.
                        if (matchingEtagen != null)
                        {
                            geschossName = matchingEtagen.Bezeichnung;
                            geschossNummer = matchingEtagen.FloorNr;
                        }
                        else
                        {
                            geschossName = roomEntity.GeschossName;
                            geschossNummer = roomEntity.GeschossNummer;
                        }

                        var roomInfo = new RbzRoomInfo(roomEntity, cadPolyline.GetPoints().ToArray())
                        {
                            RaumName = roomEntity.RaumName,
                            GebäudeNummer = roomEntity.GebäudeNummer,
                            GebäudeName = roomEntity.GebäudeName,
                            RaumNummer = roomEntity.RaumNummer,
                            GeschossName = geschossName,
                            GeschossNummer = geschossNummer,
                        };

                        roomInfos.Add(roomInfo);
                    }

                    break;

                default:
                    // Unsupported drawing types yield an empty sequence without sorting.
                    return Enumerable.Empty<RbzRoomInfo>();
            }

            return roomInfos
                .OrderBy(ri => ri.GebäudeNummer)
                .ThenBy(ri => ri.GeschossNummer)
                .ThenBy(ri => ri.RaumNummer)
                .ToArray();
        }

        /// <summary>
        /// Returns the first floor in array order whose bounding box contains every polyline point,
        /// using IsPointInside's default tolerance; a room spanning two floors matches none and
        /// yields null, and an empty point list would match the first floor because All is true on
        /// empty input.
        /// </summary>
        private EtagenEntity TryFindMatchingEtagenEntity(EtagenEntity[] etagenEntities, CadPolyLine cadPolyLine)
        {
            foreach (var etagenEntity in etagenEntities)
            {
                var boundingBox = etagenEntity.GetBoundingBox();

                if (cadPolyLine.GetPoints().All(v => boundingBox.IsPointInside(v)))
                {
                    return etagenEntity;
                }
            }

            return null;
        }

        private static RoomPlanEntity CreateRoomPlanEntity(IDrawing drawing, CadGraphicObject co, RoomPlanSymbol newRoomPlanSymbol)
        {
            // Erase and add run inside an IgnoreCadDocumentModificationsSection, which the using
            // block disposes even if an exception is thrown.
            using (new IgnoreCadDocumentModificationsSection(drawing))
            {
                drawing.CadObjects.Erase(co);

                // Defaults are set before the symbol is added, so the entity is complete when it
                // enters the drawing.
                newRoomPlanSymbol.DataEntity.SetDefaults();
                newRoomPlanSymbol.AddToDrawing(drawing);

                return newRoomPlanSymbol.DataEntity;
            }
        }

        public IEnumerable<RbzRoomInfo> GetSelectedRoomInfos(ICadEditor editor, IEnumerable<RbzRoomInfo> availableRooms)
        {
            // Selected handles are read once into a set at call time; the returned Where is lazy,
            // so availableRooms is filtered only when the result is enumerated.
            var selectedHandles = new HashSet<CadHandle>(editor.GetSelectedHandles());

            return availableRooms.Where(
                r => selectedHandles.Contains(r.Handle)
            );
        }
    }
}
