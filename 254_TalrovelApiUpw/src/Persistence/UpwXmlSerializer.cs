/*
 * Converts between the in-memory UpwDocument model and the XML classes of upw.cs. The two save
 * methods map a document to a upw tree and serialize it to a file or to a string. The two load
 * methods deserialize a upw tree and map it back, and all four use the same serializer instance.
 * Medium and room type cross between the two enum families by member name, so those names must
 * match on both sides.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Talrovel.Api.Upw.Persistence
{
    /// <summary>
    /// Reads and writes a network (<see cref="UpwDocument"/>) as a .upw file or XML text.
    /// </summary>
    public static class UpwXmlSerializer
    {
        /// <summary>
        /// Built once and reused, because constructing an XmlSerializer for a type generates its
        /// serialization code.
        /// </summary>
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(upw));

        public static void SaveUpw(string filename, UpwDocument upwDocument)
        {
            // StreamWriter(filename) creates the file or overwrites an existing one, and writes
            // UTF-8.
            using (var streamWriter = new StreamWriter(filename))
            {
                Serializer.Serialize(streamWriter, ToPersistence(upwDocument));
            }
        }

        public static string SaveUpwToXml(UpwDocument upwDocument)
        {
            // StringWriter reports UTF-16, so the XML declaration in the returned text names
            // utf-16 even though the caller gets a .NET string.
            using (var stringWriter = new StringWriter())
            {
                Serializer.Serialize(stringWriter, ToPersistence(upwDocument));
                return stringWriter.ToString();
            }
        }

        public static UpwDocument LoadUpw(string filename)
        {
            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (var fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return FromPersistence((upw)Serializer.Deserialize(fileStream));
            }
        }

        public static UpwDocument LoadUpwFromXml(string xml)
        {
            using (var stringReader = new StringReader(xml))
            {
                return FromPersistence((upw)Serializer.Deserialize(stringReader));
            }
        }

        private static upw ToPersistence(UpwDocument document)
        {
            // Null Components or Rooms stay null, so their elements are simply left out of the
            // file. The medium is matched by name, ignoring case; a name with no match throws
            // ArgumentException. Each connection needs a Position here.
            return new upw
            {
                name = document.Name,
                version = document.Version,
                component = document.Components?.Select(c => new component
                {
                    id = c.Id,
                    symbolId = c.SymbolId,
                    medium = (medium)Enum.Parse(typeof(medium), c.Medium.ToString(), true),
                    data = c.Data,
                    connection = c.Connections?.Select(cn => new connection { id = cn.Id, x = cn.Position.X, y = cn.Position.Y, z = cn.Position.Z, geoheight = cn.Geoheight }).ToArray()
                }).ToArray(),
                room = document.Rooms?.Select(ToPersistence).ToArray()
            };
        }

        private static room ToPersistence(UpwRoom upwRoom)
        {
            // Only the buildingRoom subtype carries the floor and building fields; it is written
            // with xsi:type so loading can restore it.
            var persistedRoom = upwRoom is UpwBuildingRoom buildingRoom
                ? new buildingRoom { floorName = buildingRoom.FloorName, floorId = buildingRoom.FloorId, buildingName = buildingRoom.BuildingName, buildingId = buildingRoom.BuildingId }
                : new room();
            persistedRoom.name = upwRoom.Name;
            persistedRoom.id = upwRoom.Id;
            // This parse is case-sensitive, unlike the medium parse, so the member names must
            // match exactly.
            persistedRoom.type = (roomType)Enum.Parse(typeof(roomType), upwRoom.RoomType.ToString());
            persistedRoom.zMin = upwRoom.ZMin;
            persistedRoom.zMax = upwRoom.ZMax;
            persistedRoom.point = upwRoom.AreaPoints?.Select(p => new position { x = p.X, y = p.Y, z = p.Z }).ToArray();
            return persistedRoom;
        }

        private static UpwDocument FromPersistence(upw persisted)
        {
            // Missing component or connection lists become empty arrays, so a loaded document
            // always has non-null Components. Rooms stay null when the file has no room elements.
            var components = (persisted.component ?? new component[0]).Select(c => new UpwComponent(
                c.id,
                c.symbolId,
                (UpwMedium)Enum.Parse(typeof(UpwMedium), c.medium.ToString(), true),
                (c.connection ?? new connection[0]).Select(cn => new UpwConnection(cn.id, new UpwPosition(cn.x, cn.y, cn.z), cn.geoheight)).ToArray(),
                c.data)).ToArray();
            var rooms = persisted.room?.Select(FromPersistence).ToArray();
            return new UpwDocument(components, persisted.name, persisted.version, rooms);
        }

        private static UpwRoom FromPersistence(room persistedRoom)
        {
            // A room without points gets an empty outline. Missing zMin or zMax attributes read as
            // 0.
            var points = (persistedRoom.point ?? new position[0]).Select(p => new UpwPosition(p.x, p.y, p.z)).ToArray();
            var type = (UpwRoomType)Enum.Parse(typeof(UpwRoomType), persistedRoom.type.ToString());
            // Elements written as buildingRoom come back as UpwBuildingRoom with their storey and
            // building data.
            if (persistedRoom is buildingRoom buildingRoom)
            {
                return new UpwBuildingRoom(persistedRoom.name, persistedRoom.id, buildingRoom.floorName, buildingRoom.floorId, buildingRoom.buildingName, buildingRoom.buildingId, type, points, persistedRoom.zMin, persistedRoom.zMax);
            }
            return new UpwRoom(persistedRoom.name, persistedRoom.id, type, points, persistedRoom.zMin, persistedRoom.zMax);
        }
    }
}
