/*
 * Starts macro recording. GetUserInput is overridden with an empty body, so no input is requested.
 * Execution writes the translated "recorder activated" status and then sends the
 * StartMacroRecorder favorite command to the macro document. The command string appends the node
 * id to the base string.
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
    /// Starte den Recorder
    /// </summary>
    public class StartMacroRecorderCommand : CadApiCommand
    {        
        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            // The status line is written before the recorder command is sent.
            StatusService.Write("status.macrorecorderactivated".DsTranslate());
            macroDocument.ExecuteCommand(CommandFavorites.StartMacroRecorder);                 
        }        

        public override string ToCommandString()
        {
            // remains in interactive-state
            return base.ToCommandString()+" "+EditValues.NodeId; 
        }
    }
}
