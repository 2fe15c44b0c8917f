/*
 * Rebuilds the room labels of the current drawing. It erases the objects on the room label layer,
 * builds room entities from the drawing, and groups their connected-room infos by connected-room
 * number. It then gives every room a running name and number and saves them all through the
 * persistor. Subclasses call ExecuteBase from their own ExecuteInternal.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction
{
    using Core.Rbz.RaumErfassung.RbzComponents;
    using System.Collections.Generic;
    using System.Linq;
    using Core.CadApi;
    using Core.CadApi.GraphicPrimitives;
    using Core.Rbz.RaumErfassung.RbzEntity;
    using Core.Rbz.RaumErfassung.Services;

    public 
        
        abstract class LabelRoomBaseFunction : DrawingFunction
    {
        private const string Textlayer = "DEND_A_Raumbeschriftung";

        protected LabelRoomBaseFunction(ICadEditor cadEditor)
            : base(cadEditor)
        {
        }

        public DrawingFunctionReturnValue ExecuteBase()
        {
            // The old labels are erased before the factories read the drawing, so the room infos
            // are built after those objects are gone.
            EntferneRaumbeschriftungen();
            var rbzRoomEntityFactory = new RbzRoomEntityFactory(Drawing);
            RbzConnectedRoomsInfoFactory infoFactory = new RbzConnectedRoomsInfoFactory();
            RbzRoomInfoPersistor persistor = new RbzRoomInfoPersistor(Drawing);

            var entites = rbzRoomEntityFactory.CreateRbzRoomEntities()
                .ToList();

            List<RbzRoomInfo> connectedRoomsInfo;
            infoFactory.CreateConnectedRoomsInfosFromRoomEntities(entites, out connectedRoomsInfo);

            // GroupBy keeps groups in the order their number first appears, and that order decides
            // the numbering below.
            var orderBy = connectedRoomsInfo
                .GroupBy(r => r.RaumverbundNummer);

            // The counter runs across all groups and is not reset for each group. With group -2
            // holding two rooms and group 3 holding one, the numbers become 2.1, 2.2 and 3.3 and
            // the names Raum 1 to Raum 3.
            var raumnummerAktuell = 1;
            List<RbzRoomInfo> result = new List<RbzRoomInfo>();
            foreach (var vls in orderBy)
            {
                var colorCode = System.Math.Abs(vls.Key);
                foreach (var r in vls)
                {
                    r.RaumverbundNummer = vls.Key;
                    r.RaumName = string.Format("Raum {0}", raumnummerAktuell);
                    r.RaumNummer = colorCode + "." + raumnummerAktuell;
                    // Every room gets building 1 and storey 0, named EG.
                    r.GebäudeNummer = 1;
                    r.GebäudeName = r.GebäudeNummer.ToString();
                    r.GeschossNummer = 0;
                    r.GeschossName = "EG";
                    r.AutomaticUpdate = true;
                    raumnummerAktuell++;
                    result.Add( r);
                }
            }

            persistor.Save(result);
            return DrawingFunctionReturnValue.Success;
        }

        private void EntferneRaumbeschriftungen()
        {
            var raumbeschriftungen = Drawing.CadObjects.GetCadObjects("DEND_A_Raumbeschriftung");
            foreach (var item in raumbeschriftungen)
            {
                Drawing.CadObjects.Erase(item.Handle);
            }
        }
    }
}
