/*
 * Supplies an open-area entity's drawable: the polyline passed in at construction is moved onto
 * the open-area layer and returned.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    public class OpenAreaSymbol : CadSymbol<OpenAreaEntity>
    {
        private readonly CadPolyLine _cadPolyLine;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAreaSymbol" /> class. 
        /// </summary>
        public OpenAreaSymbol(CadPolyLine cadPolyLine)
        {
            _cadPolyLine = cadPolyLine;
        }

        #region implemented abstract members of CadSymbol

        protected override CadGraphicObject CreateCadObject()
        {
            // This changes the caller's polyline itself, so every call returns the same instance.
            _cadPolyLine.LayerID = OpenAreaEntity.FreiflächenLayer;
            return _cadPolyLine;
        }

        #endregion
    }
}
