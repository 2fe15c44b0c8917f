/*
 * A generic CAD symbol for FensterEntity or any subtype with a public parameterless constructor,
 * such as InnenfensterEntity. The static Create entry point takes a drawing, gripped points and
 * AbgreifOptionen. Private helpers handle placement against an EtagenEntity, importing points from
 * the drawing, and initialization from a HeizlastProvider with an IDHCIObjBtl.
 * InitializationPoints holds the point set, and CreateCadObject supplies the graphic object the
 * CadSymbol base asks for. Two static index tables are built once for each closed generic type.
 */
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Entities.Building;
using Talrovel.Studio.Haustechnik.Entities.System;
using Talrovel.Studio.Haustechnik.Rohrnetz.Design.ReferencePoints;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.ViewModels;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class FensterGraphic<TEntity> : CadSymbol<TEntity> where TEntity : FensterEntity, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FensterGraphic(CadDocument drawing)
        {
        }

        /// <summary>
        /// The method is static and returns void, so the caller gets no symbol instance back;
        /// WandGraphic.Create, by contrast, returns the new symbol.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Create(CadDocument drawing, Point3d[] grippedPoints, AbgreifOptionen abgreifOptionen)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init(HeizlastProvider heizlastProvider, IDHCIObjBtl dhciFenster)
        {
        }

        /// <summary>
        /// A static constructor runs once per closed type, so FensterGraphic&lt;FensterEntity&gt;
        /// and FensterGraphic&lt;InnenfensterEntity&gt; each fill their own pair of arrays before
        /// first use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static FensterGraphic()
        {
            _Mapper = new[] { 1, 2, 6, 5 };
            _DrawingPointMapper = new[] { 0, 1, 1, 0 };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPosition(HeizlastProvider heizlastProvider, Point3d[] drawingPoints, EtagenEntity etagenDaten)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPointsFromDrawing(AbgreifOptionen abgreifOptionen, Point3d[] points)
        {
        }

        /// <summary>
        /// With a public getter and setter, the whole array can be replaced here, while
        /// SetInitializationPoint changes a single slot chosen by index.
        /// </summary>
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

        // Fields
        private static int[] _Mapper;
        /// <summary>
        /// Both index tables hold four entries, set in the static constructor. They are shared by
        /// every instance of the same closed type, so writing to an element changes it for all of
        /// those instances.
        /// </summary>
        private static int[] _DrawingPointMapper;
    }
}
