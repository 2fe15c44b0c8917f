/*
 * Base classes for heating-surface commands: one runs synchronously and is executable only while
 * the active trade view model is a heating-load one and a provider exists, the other adds a lookup
 * for the surface nearest to a block reference.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.ViewModels;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    public abstract class HeizflaechenCommand : HaustechnikCommand
    {
        protected HeizflaechenCommand()
        {
            IsExecutedAsync = false;
        }

        /// <summary>
        /// Null when the active view model is of another type, which CanExecute treats as not
        /// executable.
        /// </summary>
        public HeizlastGewerkViewModelAlt HeizlastGewerkViewModelAlt
            => HaustechnikToolbarViewModel.AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt;

        public override bool CanExecute(object parameter)
        {
            return base.CanExecute(parameter)
                   && HeizlastGewerkViewModelAlt != null
                   && HeizflaechenProvider.HasInstance();
        }
    }

    public abstract class HeizflaechenZuordnungsCommand : HeizflaechenCommand
    {
        #region Protected Methods
        /// <summary>
        /// Searches the HZOBJ layer inside the block's box grown by 3 units, keeps surfaces whose
        /// own box intersects the unenlarged block box, and returns the one whose center lies
        /// closest to the grown box's center, or null when none qualifies.
        /// </summary>
        protected HeizflaechenBasisEntity GetHeizflaecheAtPosition(CadBlockReference cadBlockReference)
        {
            const double checkRadius = 3.0;
            HeizflaechenBasisEntity heizflaecheBasisEntity = null;
            var boundingBox = cadBlockReference.GetBoundingBox().GetInflatedBoundingBox(checkRadius);

            var cadEntities = EntityRepository.GetEntities(boundingBox, RohrnetzLayers.HZOBJ.CadLayerID)
                .Where(cadEntity => cadEntity is HeizflaechenBasisEntity
                                    && cadEntity.GetCadObject().GetBoundingBox()
                                        .HasIntersectionWith(cadBlockReference.GetBoundingBox()));

            double minDistance = 0;

            foreach (var cadEntity in cadEntities)
            {
                var distance = (cadEntity.GetCadObject().CenterPoint - boundingBox.CenterPoint).Length;

                // The null check makes the first candidate win regardless of the 0 start value;
                // later ones replace it only when strictly closer, so ties keep the earlier
                // entity.
                if (heizflaecheBasisEntity == null || distance < minDistance)
                {
                    heizflaecheBasisEntity = cadEntity as HeizflaechenBasisEntity;
                    minDistance = distance;
                }
            }

            return heizflaecheBasisEntity;
        }
        #endregion
    }
}
