/*
 * Builds a command map by reflecting over every type in the executing assembly that carries a
 * CommandRegistrationAttribute not marked Hidden. It writes each entry's text to commandmap.xml in
 * the application base directory. Any earlier file at that path is deleted first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Properties;
using Talrovel.Studio.Util.ConfigurationModel;

namespace Talrovel.Studio.Engine.Commands.Hidden
{
    [CommandRegistration("WriteCommandsToXmlFile", new Type[] { }, Hidden = true)]
    class WriteCommandsToXmlFileCommand : StudioCommand
    {
        public override void ExecuteNonInteractive()
        {
            string commandmapFilename = System.AppDomain.CurrentDomain.BaseDirectory + "commandmap.xml";

            if(File.Exists(commandmapFilename))
                File.Delete(commandmapFilename);

            using (StreamWriter commandmapFile = new StreamWriter(commandmapFilename))
            {
                List<CommandRegistrationMap> commandmap = new List<CommandRegistrationMap>();
                
                foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
                {
                    // Because inherit is true, a subclass of a registered command also counts as
                    // registered, and only the first attribute found is read.
                    object[] attributes = type.GetCustomAttributes(typeof(CommandRegistrationAttribute), true);

                    if (attributes.Length > 0 && ((CommandRegistrationAttribute)attributes[0]).Hidden == false)
                    {           
                        CommandRegistrationMap entry = new CommandRegistrationMap();
                        CommandRegistrationAttribute command = (CommandRegistrationAttribute)attributes[0];

                        // For StartWindowsExplorerCommand this gives Title ShowInWindowsExplorer,
                        // Command
                        // Talrovel.Studio.Engine.Commands.Hidden.StartWindowsExplorerCommand, and
                        // one applicable class, Talrovel.Studio.Engine.DocumentModel.DocumentBase.
                        entry.Title = command.CommandName;
                        entry.Command = type.ToString();

                        foreach (Type classType in command.ForClasses)
                        {
                            entry.ApplicableClasses.Add(new ClassRegistrationMap(classType.ToString()));
                        }
                        

                        // An icon is recorded only when one is set and its URI is not empty.
                        if (command.Icon != null && ((Icon)command.Icon).IconUri != "")
                        {
                            entry.Icon = ((Icon)command.Icon).IconUri.ToString();
                        }

                        commandmap.Add(entry);

                        // Entries are appended one after another in the form their ToString
                        // produces, and this loop adds no separator or enclosing root element.
                        commandmapFile.Write(entry.ToString());
                    }
                }
            }

        }
    }
}
