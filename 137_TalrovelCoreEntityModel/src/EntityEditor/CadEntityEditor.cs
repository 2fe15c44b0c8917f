using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel.Enities;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.EntityModel
{
    /// <summary>
    /// Lets the user pick drawing objects in a CAD editor and hands them back as the entities of a
    /// repository. Picked objects that are no entity are left out.
    /// </summary>
    public class CadEntityEditor
    {
        private readonly ICadEditor _cadEditor;
        private readonly ICadEntityRepository _entityRepository;

        public CadEntityEditor(ICadEditor cadEditor, ICadEntityRepository entityRepository)
        {
            _cadEditor = cadEditor;
            _entityRepository = entityRepository;
        }

        /// <summary>
        /// The entities of the objects selected in the drawing now.
        /// </summary>
        public IEnumerable<CadEntity> GetSelectedEntities()
        {
            return ToEntities(_cadEditor.GetSelectedHandles());
        }

        public IEnumerable<CadEntity> StartSelectEntities(string prompt)
        {
            return ToEntities(_cadEditor.UserActions.StartMultipleSelection(prompt));
        }

        public IEnumerable<CadEntity> StartSelectEntitiesByCrossingBox(string prompt1, string prompt2)
        {
            return ToEntities(_cadEditor.UserActions.StartCrossingBoxSelection(prompt1, prompt2));
        }

        /// <summary>
        /// Null when the user cancels or picks an object that is no entity or lies on none of the
        /// allowed layers (no layers given: all are allowed).
        /// </summary>
        public CadEntity StartSelectEntity(string prompt, params string[] allowedLayers)
        {
            string handle = _cadEditor.UserActions.StartSingleSelection(prompt);
            if (string.IsNullOrEmpty(handle))
                return null;

            var entity = _entityRepository.GetEntity(handle);
            if (entity == null)
                return null;

            if (allowedLayers != null && allowedLayers.Length > 0
                && !allowedLayers.Contains(entity.GetCadObject()?.LayerID))
                return null;

            return entity;
        }

        /// <summary>
        /// Null as well when the picked entity is not a <typeparamref name="TEntity"/>.
        /// </summary>
        public TEntity StartSelectEntity<TEntity>(string prompt, params string[] allowedLayers) where TEntity : CadEntity
        {
            return StartSelectEntity(prompt, allowedLayers) as TEntity;
        }

        private IEnumerable<CadEntity> ToEntities(IEnumerable<CadHandle> handles)
        {
            if (handles == null)
                return Enumerable.Empty<CadEntity>();

            return _entityRepository.GetEntitiesFromHandles(handles.Select(h => (string)h)
                                                                   .Where(h => !string.IsNullOrEmpty(h)))
                                    .ToList();
        }
    }
}
