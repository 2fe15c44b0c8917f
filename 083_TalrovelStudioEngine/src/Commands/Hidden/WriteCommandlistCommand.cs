/*
 * Loads command entries from the file named by Filename, merges them into CommandMap keyed by
 * command name, and then calls WriteCommands to emit the resulting list. Each merged entry keeps
 * its command and title, holds its document types as strings and has no icon path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.ConfigurationModel;
using Talrovel.Studio.Engine.Documents;
using Talrovel.Studio.Engine.LayoutModel.Documents;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Studio.Engine.ServicesProxy;
using Talrovel.Studio.Engine.ViewModel.DialogConductors;
using Talrovel.Studio.Perspective.Calibration.Commands;
using Talrovel.Studio.Perspective.Calibration.Documents;
using Talrovel.Studio.Util;
using Talrovel.Studio.Util.ConfigurationModel;
using Talrovel.Studio.Util.Localization;
using ListControlElement = Talrovel.Studio.Engine.ConfigurationModel.ListControlElement;

namespace Talrovel.Studio.Engine.Commands.Hidden
{
    [CommandRegistration("WriteCommandlist", new Type[] { },
        Hidden = true)]
    partial class WriteCommandlistCommand : StudioCommand
    {
        public string Filename { get; set; }

        public override void ExecuteNonInteractive()
        {
            // read auxiliary commands:
            List<CommandListEntry> auxCommandsFromFile = XmlConfigurationProvider.ReadCommandlist(Filename, Path.GetExtension(Filename));
            // add commands to the list
            foreach(var command in auxCommandsFromFile)
            {
                // Assigning through the indexer replaces any entry already stored under the same
                // command, so when the file lists a command twice the later one wins.
                CommandMap[command.Command] = new CommandListEntry()
                {
                    Command = command.Command,
                    Title = command.Title,
                    DocumentTypes = new List<string>(),
                    IconPath = null
                };
                // Each document type element is stored as its ToString text in the new list
                // created just above.
                foreach (DocumentTypeElement doctype in command.DocumentTypes)
                    CommandMap[command.Command].DocumentTypes.Add(doctype.ToString());
            }
            // write commandlist:
            WriteCommands();

        }

        // Runs the command directly without prompting and leaves cancel unchanged.
        public override void GetUserInput(ref bool cancel)
        {
            ExecuteNonInteractive();
        }
    }
}
