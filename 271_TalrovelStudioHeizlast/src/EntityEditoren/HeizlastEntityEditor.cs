/*
 * Generic base for component editors. Edit narrows the entities to TEntity. When no heat-load view
 * model is active or IsHHRunning is false, it falls back to the plain property-grid editor;
 * otherwise it hands over to the subclass's EditEntities. GetToEditHandles builds the handle list
 * the DHCI plan editors expect.
 */
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.ViewModels;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Studio.EntityModel;

namespace Talrovel.Studio.Heizlast.EntityEditoren
{
    public abstract class HeizlastEntityEditor<TEntity> : ICadEntityEditor where TEntity : CadEntity
    {
        /// <summary>
        /// Resolved again on each access. It is null when the active trade view model is not a
        /// HeizlastGewerkViewModelAlt.
        /// </summary>
        public HeizlastGewerkViewModelAlt Heizlast => ServiceLocator.Resolve<IHaustechnikContext>()
                               .AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt;

        public abstract bool EditEntities(IDrawing cadDocument, IEnumerable<TEntity> entities);

        public bool Edit(IDrawing cadDocument, IEnumerable<CadEntity> entities)
        {
            // OfType silently drops entities of other types, so mixed selections edit only the
            // matching ones.
            return this.Edit(cadDocument, entities.OfType<TEntity>());
        }

        public bool Edit(IDrawing cadDocument, IEnumerable<TEntity> entities)
        {
            if (this.Heizlast == null || !this.Heizlast.IsHHRunning)
            {
                return new PropertyGridCadEntityEditor().Edit(cadDocument, entities);
            }
            return EditEntities(cadDocument, entities);
        }

        /// <summary>
        /// Joins handles with '|'; for example the handles 1A and 2B give "1A|2B", and an empty
        /// selection gives an empty string.
        /// </summary>
        protected string GetToEditHandles(IEnumerable<TEntity> entities) => string.Join("|", entities.Select(x => x.Handle));
    }
}
