/*
 * Handles editing of a floor-section scheme entity by passing it to the command interpreter as a
 * command, rather than editing it directly.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Editors
{
    public class EtagenSchnittSchemaEntityEditor : ICadEntityEditor
    {
        private readonly ICommandInterpreter _commandInterpreter;

        public EtagenSchnittSchemaEntityEditor(ICommandInterpreter commandInterpreter)
        {
            this._commandInterpreter = commandInterpreter;
        }

        public bool Edit(IDrawing document, IEnumerable<CadEntity> entities)
        {
            // Only the first selected entity is used. An empty selection returns false and runs no
            // command.
            var entity = entities.FirstOrDefault();
            if (entity == null)
                return false;

            // The entity is identified to the command by its handle, embedded in the command text.
            _commandInterpreter.ExecuteCommand($"EditLevelgenerator {entity.Handle}");
            return true;
        }
    }
}
