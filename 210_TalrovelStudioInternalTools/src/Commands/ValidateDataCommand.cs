/*
 * Runs a data validation in the background and reports its messages in a log box and in a log
 * file. A subclass supplies Validate, which calls UpdateProgress once per test and returns the
 * messages. ExecuteNonInteractive then passes them to ShowMessages through ExecuteInUiThread. The
 * log file always receives every message, while the log box shows at most MaxErgebnisZeilen of
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Installation;
using Talrovel.Common.Installation.Derivat;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.LogBox;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.InternalTools.DataValidation;

namespace Talrovel.Studio.InternalTools.Commands
{
    internal abstract class ValidateDataBaseCommand : StudioCommand
    {
        private readonly ILogBox _logBox;
        private readonly IApplicationFolders _applicationFolders;
        /// <summary>
        /// This limit applies only to the log box; the log file is always written in full.
        /// </summary>
        private const int MaxErgebnisZeilen = 1000;
        protected abstract DataValidator.DataValidatorMessage[] Validate();

        protected ValidateDataBaseCommand(ILogBox logBox, IApplicationFolders applicationFolders)
        {
            _logBox = logBox;
            _applicationFolders = applicationFolders;
            ShowProgressIndicator = true;
            IsExecutedAsync = true;
        }

        public override void ExecuteNonInteractive()
        {
            // Validation runs first; the extra progress step then marks the output stage before
            // the UI work starts.
            var messages = Validate();
            UpdateProgress("Ausgabe des Ergebnisses...");

            Talrovel.Ui.Wpf.DispatcherExtensions.ExecuteInUiThread(global::System.Windows.Threading.Dispatcher.CurrentDispatcher, () => ShowMessages(messages));
        }

        /// <summary>
        /// Seven general tests plus twelve for each derivative; for example, two derivatives give 7
        /// + 24 = 31 progress steps.
        /// </summary>
        protected int GetAnzahlTests(int anzahlDerivate) => 7 + anzahlDerivate * 12;

        protected void UpdateProgress(string description)
        {
            // Increments before the description is shown, so the description is prefixed with the
            // step number, e.g. "5. description".
            ProgressIndicator.ProgressValue++;
            ProgressIndicator.Description = $"{ProgressIndicator.ProgressValue}. {description}";
        }

        public override bool GetUserInput()
        {
            return true;
        }

        private void ShowMessages(DataValidator.DataValidatorMessage[] messages)
        {
            var version = typeof(ValidateDataBaseCommand).Assembly.GetName().Version;
            // The file name combines the assembly's major and minor version, the current timestamp
            // to the second, and the build number, so each run writes a new file.
            string filepath = Path.Combine(_applicationFolders.ProgramData, $"{version.Major}.{version.Minor}_{DateTime.Now:yy_MM_dd_HH_mm_ss}_{version.Build}.log");
            File.WriteAllLines(filepath, messages.Select(m => $"[{m.MessageType}] {m.Message}"));

            // The file is written even when there are no messages, but it is pointed to only when
            // there are some.
            if (messages.Any())
            {
                _logBox.WriteLine($"Siehe auch: '{filepath}'.", Colors.Green);
            }

            var messageIndex = 0;
            foreach (DataValidator.DataValidatorMessage message in messages)
            {
                // Since the check is ">=", indices 0 to 999 are shown, which is 1000 lines, before
                // the notice appears.
                if (messageIndex >= MaxErgebnisZeilen)
                {
                    global::System.Windows.MessageBox.Show(
                        string.Format("Die Ergebnis-Ausgabe wurde nach {0}/{1} Zeilen abgebrochen.\n", MaxErgebnisZeilen, messages.Length) + "Details siehe zugehörige Log-Datei:\n" + filepath);
                    break;
                }

                // Only these three types are coloured and written; a message of any other type is
                // skipped, though it still counts toward the limit.
                switch (message.MessageType)
                {
                    case DataValidator.MessageType.Error:
                        _logBox.WriteLine(message.Message, Colors.Red);
                        break;
                    case DataValidator.MessageType.Hint:
                        _logBox.WriteLine(message.Message, Colors.Orange);
                        break;
                    case DataValidator.MessageType.Success:
                        _logBox.WriteLine(message.Message, Colors.Green);
                        break;
                }

                ++messageIndex;
            }
        }
    }

    [CommandRegistration("ValidateData")]
    internal class ValidateDataCommand : ValidateDataBaseCommand
    {
        private readonly DataValidator _dataValidator;

        public ValidateDataCommand(
            ILogBox logBox,
            IApplicationFolders applicationFolders,
            DataValidator dataValidator
        ) : base(logBox, applicationFolders)
        {
            _dataValidator = dataValidator;
        }

        protected override DataValidator.DataValidatorMessage[] Validate()
        {
            // The progress total comes from the number of available derivatives, which should
            // match the number of UpdateProgress calls the validator makes.
            ProgressIndicator.StartWork("ValidateData", GetAnzahlTests(VerfügbareDerivate.Count));
            return _dataValidator.ValidateData(true, UpdateProgress);
        }
    }
}
