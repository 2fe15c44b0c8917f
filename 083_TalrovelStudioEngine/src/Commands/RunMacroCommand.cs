namespace Talrovel.Studio.Engine.Commands
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Talrovel.Common.UiServices.StandardDialogs;
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.Macro;
    using Talrovel.Studio.Services;

    #endregion

    [CommandRegistration("RunMakro")]
    public class RunMacroCommand : StudioCommand
    {
        private readonly IProjectServices _projectServices;
        private readonly ISelectionDialog _comboBoxSelection;

        #region Properties: Public

        public string MacroFileName { get; set; }

        #endregion Properties: Public

        #region Methods: Constructors

        public RunMacroCommand(IProjectServices projectServices, ISelectionDialog comboBoxSelection)
        {
            _projectServices = projectServices;
            _comboBoxSelection = comboBoxSelection;
        }

        #endregion Methods: Constructors
        #region Methods: OnExecute

        public override bool CanExecute(object parameter)
        {
            return true;
        }
        
        public override bool GetUserInput()
        {
            MacroFileName = GetMacroFileName();
            return MacroFileName != null;
        }

        public override void ExecuteNonInteractive()
        {
            // All lines are resolved before the first command runs, so a macro with an unknown command runs none.
            var commands = new List<StudioCommand>();
            foreach (var line in File.ReadAllLines(MacroFileName))
            {
                if (string.IsNullOrWhiteSpace(line) || line.Trim().StartsWith("//"))
                {
                    continue;
                }

                commands.Add(CommandInterpreter.ResolveCommand(line.Trim()) ?? throw new NotImplementedException("Der Befehl '" + line + "' existiert nicht."));
            }

            if (commands.Count == 0)
            {
                return;
            }

            // The commands wait in the queue behind this command and run one after the other once it has ended.
            CommandInterpreter.IsExecutingScript = true;
            commands.Last().TerminationAction = () => CommandInterpreter.IsExecutingScript = false;
            commands.ForEach(CommandInterpreter.AddToCommandQueue);
        }

        #endregion Methods: OnExecute

        #region Methods: Non-Public

        /// <summary>
        /// Get the name of the macro to be executed. 
        /// </summary>
        public string GetMacroFileName()
        {
            var macroName = GetCommandArgs(1);
            if (macroName == null && _projectServices.ActiveProject != null)
            {
                // Without a name the user picks one of the macros in the active project's folder.
                macroName = _comboBoxSelection.SelectSingle(Directory.GetFiles(_projectServices.ActiveProject.ProjectPath, "*" + MacroRecorder.MacroFileExtension),
                                                            "Makro ausführen", comboBoxHeader: "Bitte wählen Sie das auszuführende Makro:");
            }

            return macroName == null ? null : MacroRecorder.GetMacroFileName(_projectServices, macroName);
        }

        #endregion Methods: Non-Public
    }
}
