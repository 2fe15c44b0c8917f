/*
 * Turns the rooms of a UPWDocument into room symbols placed in a drawing and returns their data
 * entities in document order. Only rooms with exactly four positions are used; the first and
 * fourth positions become the corners of the symbol's bounding box.
 */
using System.Collections.Generic;

using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.Rbz.RaumErfassung.RbzEntity;
using Talrovel.Core.Schemagenerator.UniversalPipework;

namespace Talrovel.Core.Rbz.Converter
{
    public class SgUpwDocumentConverter
    {
        public IEnumerable<RbzRoomEntity> InsertRbzRoomEntities(UPWDocument upwDocument, IDrawing drawing)
        {
            var result = new List<RbzRoomEntity>();

            foreach (var room in upwDocument.Rooms)
            {

                // Rooms with any other position count are skipped without notice, so the result
                // can hold fewer entities than the document has rooms.
                if (room.UpwPositions.Count == 4)
                {
                    var position0 = room.UpwPositions[0];
                    var position3 = room.UpwPositions[3];

                    var p1 = new Teigha.Geometry.Point3d(position0.X, position0.Y, position0.Z);
                    var p2 = new Teigha.Geometry.Point3d(position3.X, position3.Y, position3.Z);

                    var roomSymbol = new RbzRoomSymbol(new BoundingBox(p1, p2));

                    // Defaults are applied before the room values are copied in, so those values
                    // are not overwritten by them.
                    roomSymbol.DataEntity.SetDefaults();

                    roomSymbol.DataEntity.RaumNummer = room.ID;

                    roomSymbol.DataEntity.RaumName = room.Name;

                    // A level name that is not an integer keeps the default storey number.
                    int geschossNummer;
                    if (int.TryParse(room.LevelName, out geschossNummer))
                        roomSymbol.DataEntity.GeschossNummer = geschossNummer;

                    roomSymbol.AddToDrawing(drawing, false);

                    result.Add(roomSymbol.DataEntity);
                }
            }

            return result;
        }
    }
}
