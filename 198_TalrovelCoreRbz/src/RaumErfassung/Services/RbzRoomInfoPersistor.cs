/*
 * Copies room metadata between RbzRoomInfo objects and the room entities stored in the drawing.
 * Save matches each info to an entity by handle string and writes the values back through the
 * entity's Save and an Update of its CAD object, choosing RbzRoomEntity or RoomPlanEntity by
 * drawing type. Load reads RbzRoomEntity objects only and builds one info per entity, mirroring
 * the fields written by the RBZ branch of Save.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.Rbz.RaumErfassung.Extensions;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;

namespace Talrovel.Core.Rbz.RaumErfassung.Services
{
    public class RbzRoomInfoPersistor
    {
        private readonly IDrawing _drawing;

        public RbzRoomInfoPersistor(IDrawing drawing)
        {
            _drawing = drawing;
        }

        public void Save(IEnumerable<RbzRoomInfo> rbzRoomInfos)
        {
            var entityRepository = _drawing.GetEntityRepository();

            if (_drawing.DrawingInfo.DrawingType == DrawingType.Rbz)
            {
                // ToDictionary throws if two entities yield the same handle string; infos whose
                // handle matches no entity are skipped without notice.
                var entitiesByHandle = entityRepository.GetEntities<RbzRoomEntity>().ToDictionary(r => r.Handle.ToString());
                
                foreach (var roomInfo in rbzRoomInfos)
                {
                    if (entitiesByHandle.TryGetValue(roomInfo.Handle, out var rbzRoomEntity))
                    {
                        // The CAD object is fetched first because the entity's Save writes the
                        // changed properties into it, and the Update afterwards hands that object
                        // back to the drawing.
                        var cadObject = rbzRoomEntity.GetCadObject();
                        
                        rbzRoomEntity.RaumName = roomInfo.RaumName;
                        rbzRoomEntity.RaumNummer = roomInfo.RaumNummer;
                        rbzRoomEntity.RaumverbundNummer = roomInfo.RaumverbundNummer;
                        rbzRoomEntity.GeschossName = roomInfo.GeschossName;
                        rbzRoomEntity.GeschossNummer = roomInfo.GeschossNummer;
                        rbzRoomEntity.GebäudeNummer = roomInfo.GebäudeNummer;
                        rbzRoomEntity.GebäudeName = roomInfo.GebäudeName;

                        roomInfo.CopyConfigNamesToRoomEntity(rbzRoomEntity);
                        
                        rbzRoomEntity.AutomaticUpdate = roomInfo.AutomaticUpdate;

                        rbzRoomEntity.Save(cadObject);

                        _drawing.CadObjects.Update(cadObject);
                    }
                }
            }
            else if (_drawing.DrawingInfo.DrawingType == DrawingType.RoomZones)
            {
                // Room plans take fewer fields: RaumverbundNummer, configuration names and
                // AutomaticUpdate are not written here. Drawing types other than Rbz and RoomZones
                // change nothing.
                var entitiesByHandle = entityRepository.GetEntities<RoomPlanEntity>().ToDictionary(r => r.Handle.ToString());
                
                foreach (var roomInfo in rbzRoomInfos)
                {
                    if (entitiesByHandle.TryGetValue(roomInfo.Handle, out var roomEntity))
                    {
                        var cadObject = roomEntity.GetCadObject();
                        
                        roomEntity.RaumName = roomInfo.RaumName;
                        roomEntity.RaumNummer = roomInfo.RaumNummer;
                        roomEntity.GeschossName = roomInfo.GeschossName;
                        roomEntity.GeschossNummer = roomInfo.GeschossNummer;
                        roomEntity.GebäudeNummer = roomInfo.GebäudeNummer;
                        roomEntity.GebäudeName = roomInfo.GebäudeName;

                        roomEntity.Save(cadObject);
                        
                        _drawing.CadObjects.Update(cadObject);
                    }
                }
            }
        }

        /// <summary>
        /// Reads RbzRoomEntity objects whatever the drawing type; RoomPlanEntity objects are not
        /// read.
        /// </summary>
        public IEnumerable<RbzRoomInfo> Load()
        {
            var roomEntities = _drawing.GetEntityRepository().GetEntities<RbzRoomEntity>();

            var roomInfos = new List<RbzRoomInfo>();

            foreach (var roomEntity in roomEntities)
            {
                var cadPolyLine = roomEntity.GetCadObject() as CadPolyLine;
                // Entities whose CAD object is not a CadPolyLine are left out, since the info
                // needs the polyline's bounding box.
                if (cadPolyLine == null) continue;

                var boundingBox = cadPolyLine.GetBoundingBox();

                var roomInfo = new RbzRoomInfo(roomEntity, boundingBox)
                {
                    RaumName = roomEntity.RaumName,
                    RaumNummer = roomEntity.RaumNummer,
                    RaumverbundNummer = roomEntity.RaumverbundNummer,
                    GeschossName = roomEntity.GeschossName,
                    GeschossNummer = roomEntity.GeschossNummer,
                    GebäudeNummer = roomEntity.GebäudeNummer,
                    GebäudeName = roomEntity.GebäudeName,
                };

                roomInfo.CopyConfigNamesFromRoomEntity(roomEntity);

                roomInfo.AutomaticUpdate = roomEntity.AutomaticUpdate;

                roomInfos.Add(roomInfo);
            }

            return roomInfos;
        }
    }
}
