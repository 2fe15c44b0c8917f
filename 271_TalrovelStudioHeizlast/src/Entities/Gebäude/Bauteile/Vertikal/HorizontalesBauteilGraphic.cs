/*
 * A CAD symbol closed over the single type HorizontalesBauteilEntity, rather than generic like the
 * window, door and wall symbols. It offers two virtual Init overloads, one building from raw
 * drawing input and one from an existing IDHCIObjDFBtl, and both take a hatch scale and a hatch
 * pattern. CreateCadObject supplies the graphic object the CadSymbol base asks for.
 */
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.Design.ReferencePoints;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using System.Runtime.CompilerServices;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class HorizontalesBauteilGraphic : CadSymbol<HorizontalesBauteilEntity>
    {
        /// <summary>
        /// A static getter-only auto-property holds one value for all instances and can be assigned
        /// only from a static initializer or static constructor of this class.
        /// </summary>
        public static HeizlastGewerkViewModel HeizlastGewerk { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// neigungsBestimmungsPunkt is a nullable Point3d, so callers may pass null for it
        /// alongside a neigung value; the method is virtual, so a subclass can replace it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Init(BauteilTyp uValueType, string uValueKurzBezeichung, Point3d[] grippedPoints, Point3d? neigungsBestimmungsPunkt, double neigung, bool abzugsflaeche, double hatchScale, HatchPatternIndex hatchPattern, bool isPrimary)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Init(IDHCIObjDFBtl dhciHorizontalesBauteil, double hatchScale, HatchPatternIndex hatchPattern)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override CadGraphicObject CreateCadObject()
        {
            return default(CadGraphicObject);
        }
    }
}
