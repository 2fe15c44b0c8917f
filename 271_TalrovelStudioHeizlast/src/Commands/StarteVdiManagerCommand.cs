/*
 * Starts the external VDIManager.exe while a status bar message is shown. The program is found
 * through the Path value of a registry key in the 32-bit view of HKEY_LOCAL_MACHINE. If the key is
 * missing, an InvalidUserOperationException with a German message is thrown. The command runs
 * asynchronously and waits ten seconds after starting the process, so the status message stays
 * visible during that time.
 */
using System.Diagnostics;
using System.Threading;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.Engine.CommandModel;
using Microsoft.Win32;

namespace Talrovel.Studio.Heizlast.Commands
{
    /// <summary>
    /// Startet den VDI Manager
    /// </summary>
    [CommandRegistration("StartVDIManager")]
    public class StarteVdiManagerCommand : StudioCommand
    {
        public StarteVdiManagerCommand()
        {
            IsExecutedAsync = true;
        }

        /// <summary>
        /// Opened in the 32-bit registry view, so on 64-bit Windows this key is read from under
        /// WOW6432Node.
        /// </summary>
        private const string RegistryKeyVDIManager = @"SOFTWARE\Talrovel\VDIManager\2.2";


        public override void ExecuteNonInteractive()
        {
            using (StatusBar.CreateMessage("VDI Manager wird gestartet...", true))
            {
                using (var baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
                using (var vdiManagerKey = baseKey.OpenSubKey(RegistryKeyVDIManager))
                {
                    if (vdiManagerKey == null)
                    {
                        throw new InvalidUserOperationException($"Der VDIManager kann nicht gestartet werden, weil der Registry Schlüssel '{RegistryKeyVDIManager}' nicht gefunden wurde.", false);
                    }

                    using (Process vdiManager = new Process { EnableRaisingEvents = false })
                    {
                        // Path should hold the installation folder. If the value is missing, it
                        // contributes null and the file name becomes just \VDIManager.exe.
                        vdiManager.StartInfo.FileName = (string)vdiManagerKey.GetValue("Path") + @"\VDIManager.exe";

                        vdiManager.Start();
                        // The Process object is disposed after the wait, and disposing it does not
                        // end the started program.
                        Thread.Sleep(10000);
                    }
                }
            }
        }
    }
}
