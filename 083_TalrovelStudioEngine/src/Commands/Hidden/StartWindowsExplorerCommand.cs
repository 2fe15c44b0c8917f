/*
 * Opens Windows Explorer with the item at Path selected, by starting explorer.exe with the /e and
 * /select switches.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using System.Diagnostics;

namespace Talrovel.Studio.Engine.Commands.Hidden
{
    [CommandRegistration("ShowInWindowsExplorer", typeof(DocumentBase))]
    public class StartWindowsExplorerCommand : StudioCommand
    {
        public string Path { get; set; } 

        public StartWindowsExplorerCommand() { }

        public override void ExecuteNonInteractive()
        {
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            // Path is wrapped in double quotes so that a path containing spaces reaches Explorer
            // as a single argument.
            processStartInfo.Arguments = @"/e, /select, """ + Path + @"""";
            processStartInfo.FileName = "explorer.exe";
            // The returned Process is disposed at once, so the command does not wait for Explorer
            // to exit.
            using (Process.Start(processStartInfo)) { }
        }
    }
}
