/*
 * A generic CAD symbol for WandEntity or any subtype with a public parameterless constructor, such
 * as GaubenwandEntity, InnenwandEntity or VirtuelleWandEntity. Its static Create takes a drawing,
 * gripped points and AbgreifOptionen and, unlike the window and door versions, returns the symbol.
 * A private helper derives InitializationPoints from gripped points using a wall thickness and a
 * winding flag. Clone produces another symbol of the same closed type, and CreateCadObject
 * supplies the base class's graphic object.
 */
using System.Runtime.CompilerServices;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.EntityModel;
using Talrovel.Studio.Haustechnik.Rohrnetz.EntityModel.RohrnetzSystem.References;
using Talrovel.Studio.Haustechnik.Rohrnetz.ReferencePoints;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Geometry;
using Talrovel.Studio.Heizlast.Helferlein.Geometry2d;
using Talrovel.Studio.Heizlast.ViewModels.PopUps;
using Talrovel.Studio.Heizlast.ViewModels;

using Teigha.Geometry;
using Teigha.DatabaseServices;

namespace Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal
{
    public class WandGraphic<TEntity> : CadSymbol<TEntity> where TEntity : WandEntity, new()
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WandGraphic(CadDocument drawing)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WandGraphic<TEntity> Create(CadDocument drawing,Point3d[] grippedPoints,AbgreifOptionen abgreifOptionen)
        {
            return default(WandGraphic<TEntity>);
        }

        /// <summary>
        /// Besides the points, this helper takes a HeizlastGewerkViewModel, a double wandstärke and
        /// the bool mitUhrzeigersinn as separate inputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetInitializationPointsFromGrippedPoints(HeizlastGewerkViewModel heizlastGewerk,Point3d[] points, double wandstärke, bool mitUhrzeigersinn)
        {
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WandGraphic<TEntity> Clone()
        {
            // The return type is WandGraphic<TEntity>, so a clone keeps its source's entity type
            // argument.
            return default(WandGraphic<TEntity>);
        }

        public Point3d[] InitializationPoints { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override CadGraphicObject CreateCadObject()
        {
            return default(CadGraphicObject);
        }
    }
}
