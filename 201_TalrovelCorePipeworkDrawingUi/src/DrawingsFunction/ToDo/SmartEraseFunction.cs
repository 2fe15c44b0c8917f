/*
 * Lets the user select CAD objects, looks up the matching entity-model objects and smart-erases
 * each one, passing the options loaded at construction and the component repository. All
 * non-Rohrnetz entities are erased first, then the Rohrnetz entities, each cast to CadEntity. An
 * empty result cancels; otherwise the function reports success.
 */
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.ToDo
{
    using BauteilLibrary.Contracts;
    using Common.Services.Contracts.Persistence;
    using EntityModel.Options;
    using EntityModel.Pipework.Entities;
    using EntityModel.Pipework.GewerkModel;
    using EntityModel;
    using EntityModel.Enities;

    public class SmartEraseFunction : IDrawingFunction
    {
        #region fields

        private readonly ICadEditor _cadEditor;
        private readonly GewerkId _activeGewerkId;
        private readonly IComponentRepository _componentRepository;
        private readonly IUserDataRepository _userDataRepository;

        #endregion

        #region ctor

        public SmartEraseFunction(
            ICadEditor cadEditor,
            GewerkId activeGewerkId,
            IComponentRepository componentRepository,
            IUserDataRepository userDataRepository)
        {
            _cadEditor = cadEditor;
            _activeGewerkId = activeGewerkId;
            _componentRepository = componentRepository;
            _userDataRepository = userDataRepository;
            // Options are read once here and the property is get-only, so options saved later are
            // not seen by this instance.
            Options = userDataRepository.LoadObject<SmartEraseOptions>(null);
        }

        #endregion

        #region IDrawingFunction

        public object Options { get; }

        /// <summary>
        /// Yields null when Options is not a SmartEraseOptions, and that null is passed on to every
        /// SmartErase call.
        /// </summary>
        private SmartEraseOptions SmartEraseOptions => Options as SmartEraseOptions;

        #endregion

        #region methods

        public DrawingFunctionReturnValue Execute()
        {
            var entityRepository = _cadEditor.Drawing.GetEntityRepository();

            var cadHandles = _cadEditor.GetUserSelection("!Was löschen ? ... (Enter)", false);
            var cadEntities = entityRepository.GetEntities(cadHandles.Select(h => h.ToString())).ToArray();

            // Cancels without erasing anything when nothing was selected or no selected handle
            // matched an entity.
            if (!cadEntities.Any())
            {
                return DrawingFunctionReturnValue.Cancel;
            }

            var rohrnetzEntities = cadEntities.OfType<RohrnetzEntity>().ToArray();
            // Except also drops duplicate entries, so each non-Rohrnetz entity is erased at most
            // once.
            var nonRohrnetzEntities = cadEntities.Except(rohrnetzEntities).ToArray();

            foreach (var entity in nonRohrnetzEntities)
            {
                entity.SmartErase(SmartEraseOptions, _componentRepository);
            }

            // Rohrnetz entities are handled only after every other entity has been erased.
            foreach (var rohrnetzEntity in rohrnetzEntities)
            {
                ((CadEntity)rohrnetzEntity).SmartErase(SmartEraseOptions, _componentRepository);
            }

            // Success is returned whenever at least one entity was found, whatever the SmartErase
            // calls did.
            return DrawingFunctionReturnValue.Success;
        }

        #endregion
    }
}
