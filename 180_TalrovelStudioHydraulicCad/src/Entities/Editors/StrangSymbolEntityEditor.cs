/*
 * Opens editing for vertical-pipe symbols by running one fixed command through the interpreter.
 */
using System.Collections.Generic;
using Talrovel.Core.CadApi;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Entities.Editors
{
    public class StrangSymbolEntityEditor : ICadEntityEditor
    {
        private readonly ICommandInterpreter _commandInterpreter;

        public StrangSymbolEntityEditor(ICommandInterpreter commandInterpreter)
        {
            this._commandInterpreter = commandInterpreter;
        }

        /// <summary>
        /// The document and the entities are ignored; the same command runs for any selection, and
        /// the method always reports success.
        /// </summary>
        public bool Edit(IDrawing document, IEnumerable<CadEntity> entities)
        {
            _commandInterpreter.ExecuteCommand("ModifyVerticalPipes");
            return true;
        }
    }
}
