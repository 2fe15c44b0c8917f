/*
 * Symbol class for surface heating, tied to its entity through a typed accessor; its CAD object
 * factory returns null, so no graphic object is created here.
 */
using Talrovel.Studio.CadApi.AdHocDraw;
using Talrovel.Studio.CadApi.EntityDrawerDefinition;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.EntityModel.AttributeDrawer;
using Talrovel.Studio.EntityModel.Logic;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using CAD = Talrovel.Studio.CadApi;
using AttributeAssignment = Talrovel.Studio.EntityModel.AttributeDrawer.AttributeAssignment;
using Talrovel.Studio.Heizlast.Logic.Räume;

using Talrovel.Studio.Haustechnik.Beschriftung.Contracts.Entities;
using Talrovel.Util;

namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen.Symbole
{
    public class FlaechenheizungSymbol : HeizflaechenBasisSymbol
    {   

        /// <summary>
        /// The as-cast yields null when CadEntity is not a FlaechenheizungEntity, so callers must
        /// check for null before use.
        /// </summary>
        public FlaechenheizungEntity FlächenheizungsEntity { get { return CadEntity as FlaechenheizungEntity; } }
    
        protected override CadGraphicObject CreateCadObject()
        {
            return null;
        }     
    }
}
