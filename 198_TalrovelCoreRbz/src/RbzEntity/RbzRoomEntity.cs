/*
 * Defines the room entity stored in the drawing, whose properties are bound by tag to text
 * attributes of the CAD entity, and the symbol that draws it as a four-corner polyline on the room
 * layer. SetDefaults prepares a new room: names are empty, the number is zero, there are no
 * configuration names and automatic update is on.
 */
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzEntity
{
    [CadEntityRegistration("RbzRoom", "RbzRoom")]
    public class RbzRoomEntity: CadEntity
    {
        [CadTextAttributeBinding(TagText = "RaumverbundNummer")]
        public int RaumverbundNummer { get; set; }
        [CadTextAttributeBinding(TagText = "EbenenName")]
        public string EbenenName { get; set; }
        [CadTextAttributeBinding(TagText = "RaumNummer")]
        public string RaumNummer { get; set; }
        [CadTextAttributeBinding(TagText = "RaumName")]
        public string RaumName { get; set; }
        [CadTextAttributeBinding(TagText = "ConfigNameAw")]
        public string ConfigNameAw { get; set; }
        [CadTextAttributeBinding(TagText = "ConfigNameTw")]
        public string ConfigNameTw { get; set; }
        [CadTextAttributeBinding(TagText = "ConfigNameHz")]
        public string ConfigNameHz { get; set; }
        [CadTextAttributeBinding(TagText = "AutomaticUpdate")]
        public bool AutomaticUpdate { get; set; }

        /// <summary>
        /// Names and the level name become empty strings, while the three configuration names
        /// become null.
        /// </summary>
        public void SetDefaults()
        {
            RaumName = string.Empty;
            RaumNummer = string.Empty;
            RaumverbundNummer = 0;
            EbenenName = string.Empty;
            ConfigNameAw = null;
            ConfigNameTw = null;
            ConfigNameHz = null;
            AutomaticUpdate = true;
        }
    }

    public class RbzRoomSymbol : CadSymbol<RbzRoomEntity>
    {
        private readonly BoundingBox _boundingBox;

        public RbzRoomSymbol(BoundingBox boundingBox)
        {
            _boundingBox = boundingBox;
        }
        /// <summary>
        /// Erzeugt das grafische Symbol.
        /// </summary>
        /// <returns>
        /// CAD-Objekt als grafische Ausgabe.
        /// </returns>
        protected override CadGraphicObject CreateCadObject()
        {
            // The corners are rebuilt from the centre and the half extents, going bottom-left,
            // top-left, top-right, bottom-right. For example, centre (5,3) with width 10 and
            // height 6 gives (0,0), (0,6), (10,6) and (10,0).
            var centerPoint = _boundingBox.CenterPoint;
            var halfSymbolWidth = _boundingBox.Width / 2;
            var halftSymbolHeight = _boundingBox.Height / 2;

            var bottomLeftDelta = new Vector3d(-halfSymbolWidth, -halftSymbolHeight, 0);
            var topLeftDelta = new Vector3d(-halfSymbolWidth, halftSymbolHeight, 0);
            var topRightDelta = new Vector3d(halfSymbolWidth, halftSymbolHeight, 0);
            var bottomRightDelta = new Vector3d(halfSymbolWidth, -halftSymbolHeight, 0);

            var result = new CadPolyLine(new[]
            {
                centerPoint + bottomLeftDelta,
                centerPoint + topLeftDelta,
                centerPoint + topRightDelta,
                centerPoint + bottomRightDelta
            });

            // Uses the room layer shared through RbzBase, so the symbol lands on the same layer
            // that the room analysis uses.
            result.LayerID = RbzComponents.RbzBase.RbzRoomLayer;

            return result;
        }
    }
}
