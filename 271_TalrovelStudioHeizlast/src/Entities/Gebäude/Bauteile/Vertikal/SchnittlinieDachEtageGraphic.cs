/*
 * A CAD symbol for SchnittlinieDachEtageEntity. The static Create factory takes a CadDocument and
 * a point array and returns the symbol, and CreateCadObject supplies the graphic object the
 * CadSymbol base asks for.
 */
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Drawing;
using Talrovel.Studio.CadApi;
using System.Runtime.CompilerServices;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class SchnittlinieDachEtageGraphic : CadSymbol<SchnittlinieDachEtageEntity>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SchnittlinieDachEtageGraphic Create(CadDocument cadDocument, Point3d[] points)
        {
            return default(SchnittlinieDachEtageGraphic);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override CadGraphicObject CreateCadObject()
        {
            return default(CadGraphicObject);
        }

        /// <summary>
        /// This constructor is public and parameterless, unlike those of the window, door and wall
        /// symbols, which take a CadDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SchnittlinieDachEtageGraphic()
        {
        }
    }
}
