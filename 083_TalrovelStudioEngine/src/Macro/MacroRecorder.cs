using System.Collections.Generic;
using System.IO;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Engine.Macro
{
    /// <summary>
    /// Nimmt die Kommandozeilen der ausgeführten Kommandos auf, solange die Aufnahme läuft, und speichert sie als Makro:
    /// eine Kommandozeile je Zeile, so wie der Kommandointerpreter sie wieder in seine Warteschlange stellt.
    /// </summary>
    public class MacroRecorder
    {
        public const string MacroFileExtension = ".makro";

        private readonly List<string> _commandLines = new List<string>();

        public bool IsRecording { get; private set; }

        public void Start()
        {
            _commandLines.Clear();
            IsRecording = true;
        }

        public void Record(StudioCommand command)
        {
            if (IsRecording)
            {
                _commandLines.Add(command.ToCommandString());
            }
        }

        public void Stop(string macroFileName)
        {
            IsRecording = false;
            File.WriteAllLines(macroFileName, _commandLines);
        }

        /// <summary>
        /// Ein Makroname ohne Ordner steht im Ordner des aktiven Projekts; die Endung ist immer die der Makros.
        /// </summary>
        public static string GetMacroFileName(IProjectServices projectServices, string macroName)
        {
            return Path.ChangeExtension(Path.Combine(projectServices.ActiveProject?.ProjectPath ?? "", macroName), MacroFileExtension);
        }
    }
}
