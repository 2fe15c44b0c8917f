/*
 * Wires the command-line plugin into the studio when it loads. It sets a callback that opens the
 * saved "View_Commandline" docking entry, and it loads the command history once the dock manager
 * finishes rendering. It also sets a callback that lists the names of the available commands.
 */
using System;
using System.Windows;
using Talrovel.Studio.Core.Interfaces;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Core;
using System.ComponentModel.Composition;

namespace Talrovel.Studio.Commandline
{
    public class Plugin : PluginBase
    {
        public override void OnLoadingPlugin()
        {
            // The action opens the view only when first-load settings exist and contain a
            // "View_Commandline" entry; otherwise it does nothing.
            Manager.Commandline.ExecuteUserCommandline = new Action(delegate()
            {
                if (Manager.Studio.FirstLoadSettings != null)
                {
                    var setting = Manager.Studio.FirstLoadSettings.FindDockingSetting("View_Commandline");
                    if (setting != null)
                        Manager.Studio.FirstLoadSettings.OpenDockingSetting(setting);
                }
            });

			Manager.Studio.DockManager.RenderingComplated += new EventHandler<TPS.Presentation.AvalonDock.DockManagerRenderingComplatedEventArgs>(delegate
			{
				// The history loads only after the dock manager reports that rendering is
				// complete, and this call uses the overload that takes no argument.
				Manager.Commandline.LoadCommandHistory();
			});

            Manager.Commandline.LoadCommandNameMethod = new Func<string[]>(delegate()
            {
                Core.Classes.CommandData[] names = Talrovel.Studio.Commandline.Library.Commands.Command.CommandDataList;
                // The result keeps the length and order of the command data list and holds only
                // each entry's Name.
                string[] result = new string[names.Length];
                
                for(int i = 0; i < names.Length; i++)
                    result[i] = names[i].Name;

                return result;
            });
        }
    }

}
