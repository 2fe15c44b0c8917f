/*
 * Stops macro recording by writing the translated "recorder stopped" status and then sending the
 * StopMacroRecorder favorite command to the macro document. Unlike the start command, it keeps the
 * base GetUserInput and ToCommandString.
 */
using Talrovel.Studio.CadApi;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Dom;
using Talrovel.Studio.Engine.DomainTypes;
using Talrovel.Studio.Engine.MacroModel;
using Talrovel.Studio.Engine.Services;
using Talrovel.Studio.CodeSources.Macros.Descriptor;
using Talrovel.Studio.CodeSources.Macros.Interpreter;
using Talrovel.Studio.DomainTypes.Registries;
using Talrovel.Studio.Workflow;
using Talrovel.Util.Exceptions;
using Talrovel.Studio.Environment;
using Encoding = System.Text.Encoding;

namespace Talrovel.Studio.CadApi.Commands
{    
    /// <summary>
    /// Recorder end
    /// </summary>
    public class StopMacroRecorderCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            StatusService.Write("status.macrorecorderstopped".DsTranslate());
            macroDocument.ExecuteCommand(CommandFavorites.StopMacroRecorder);
        }

    }
}
