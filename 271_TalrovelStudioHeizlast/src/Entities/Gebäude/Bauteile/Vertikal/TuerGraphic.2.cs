/*
 * A generic CAD symbol for TuerEntity or any subtype with a public parameterless constructor, such
 * as InnentuerEntity. Its shape follows FensterGraphic: a static void Create from gripped points
 * and AbgreifOptionen, and private helpers for placement against an EtagenEntity, for point import
 * and for initialization from a HeizlastProvider with an IDHCIObjBtl. It also has a settable
 * InitializationPoints array and CreateCadObject for the base class. It keeps one static index
 * table instead of two, and its SetPointsFromDrawing takes no AbgreifOptionen.
 */
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.Design.ReferencePoints;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Haustechnik.Raum;
using Talrovel.Studio.Heizlast.ViewModels;
using Tuer = Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Teigha.Geometry;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;
using System.Runtime.CompilerServices;
using Teigha.DatabaseServices;
using Talrovel.Studio.Haustechnik.Entities.Building;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class TuerGraphic<TEntity> : CadSymbol<TEntity> where TEntity : TuerEntity, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TuerGraphic(CadDocument drawing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Create(CadDocument cadDocument,Point3d[] grippedPoints,AbgreifOptionen abgreifOptionen)
        {
        }
  

        /// <summary>
        /// EtagenEntity is written fully qualified here, which pins it to the
        /// Haustechnik.Entities.Building type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPosition(HeizlastProvider heizlastProvider, Point3d[] drawingPoints, Talrovel.Studio.Haustechnik.Entities.Building.EtagenEntity etagenDaten)
        {
        }
        
         
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPointsFromDrawing(Point3d[] points)
        {
        }

        public Point3d[] InitializationPoints { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetInitializationPoint(Point3d point, int index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ActualizeCadObject()
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override CadGraphicObject CreateCadObject()
        {
            return default(CadGraphicObject);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init(HeizlastProvider heizlastProvider, IDHCIObjBtl dhciTür)
        {
        }

        /// <summary>
        /// This runs once per closed type, so TuerGraphic&lt;TuerEntity&gt; and
        /// TuerGraphic&lt;InnentuerEntity&gt; each get their own array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TuerGraphic()
        {
            _drawingPointMapper = new[] { 0, 1, 1, 0 };
        }

        /// <summary>
        /// The array holds the same four values as FensterGraphic._DrawingPointMapper but is a
        /// separate object, shared by all instances of one closed type.
        /// </summary>
        private static int[] _drawingPointMapper;
    }
}
