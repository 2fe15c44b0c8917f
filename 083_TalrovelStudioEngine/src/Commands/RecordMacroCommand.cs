/*
 * Switches macro recording on and off. Calling it while the recorder is idle starts a recording.
 * Calling it while a recording runs stops it and saves the macro under a file name built from a
 * user-given name and the project services. GetUserInput runs the command itself and asks for the
 * name only when a recording is to be stopped.
 */
namespace Talrovel.Studio.Engine.Commands
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.Macro;
    using Talrovel.Studio.Services;

    [CommandRegistration("RecordMacro")]
    public class RecordMacroCommand : StudioCommand
    {
        private readonly IProjectServices _projectServices;
        private readonly MacroRecorder _macroRecorder;

        #region Properties: Public

        /// <summary>
        /// Name des Makros, unter dem die Aufnahme beim Beenden gespeichert wird.
        /// </summary>
        public string Parameter { get; set; }

        #endregion

        #region Methods: Constructors

        public RecordMacroCommand(IProjectServices projectServices, MacroRecorder macroRecorder)
        {
            _projectServices = projectServices;
            _macroRecorder = macroRecorder;
        }

        #endregion Methods: Constructors
        #region Methods: OnExecute

        #region Methods: OnExecute

        public override void ExecuteNonInteractive()
        { 
            // Der erste Aufruf startet die Aufnahme, der nächste beendet sie und speichert das Makro.
            if (!_macroRecorder.IsRecording)
            {
                _macroRecorder.Start();
                return;
            }

            // The file name comes from MacroRecorder.GetMacroFileName, using the project services
            // and the name entered in GetUserInput.
            _macroRecorder.Stop(MacroRecorder.GetMacroFileName(_projectServices, Parameter));
        }

        #endregion

        public override bool GetUserInput()
        {
            if (_macroRecorder.IsRecording)
            {
                // The name is asked for only when stopping. For example, entering "Demo" leads to
                // Stop being called with the file name built for "Demo".
                Parameter = GetCommandArgs(1, "Name des Makros:");
                // A null or empty name returns before ExecuteNonInteractive runs, so the recording
                // keeps going.
                if (string.IsNullOrEmpty(Parameter))
                {
                    return false;
                }
            }

            // single mode command: it is never recorded itself
            ExecuteNonInteractive();
            // Returns false on every path; the start or stop has already happened in the call
            // above.
            return false;
        }

        #endregion Methods: OnExecute

        #region Methods: Non-Public

        public override string ToCommandString()
        {
            return ToString();
        }

        #endregion Methods: Non-Public
    }
}
