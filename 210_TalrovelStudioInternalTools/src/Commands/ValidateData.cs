/*
 * Registers a studio command that runs all data validation when user input is requested, saves
 * every resulting message to a timestamped log file in the program-data folder, and echoes the
 * messages in the log box coloured by type. All the work happens in GetUserInput, and the
 * non-interactive entry point does nothing.
 */
using System;
using System.Linq;

using Talrovel.Common.UiServices.LogBox;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.InternalTools.DataValidation;
using Talrovel.Common.Services.Contracts.Configuration;
using System.Windows.Media;
using System.IO;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.InternalTools.Commands
{
    [CommandRegistration("ValidateData")]
    class ValidateData : StudioCommand
    {
        private readonly ILogBox _logBox;
        private readonly DataValidator _dataValidator;
        private readonly IApplicationFolders _applicationFolders;

        public ValidateData(ILogBox logBox, 
            DataValidator dataValidator, 
            IApplicationFolders applicationFolders)
        {
            _logBox = logBox;
            _dataValidator = dataValidator;
            _applicationFolders = applicationFolders;
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            var output = _dataValidator.ValidateAll();

            var version = typeof(ValidateData).Assembly.GetName().Version;
            // The name joins Major.Minor, a timestamp to the second and Build, so version 3.2 with
            // build 15 gives 3.2_yy_MM_dd_HH_mm_ss_15.log, and two runs in the same second write
            // to the same file.
            string logFilepath = Path.Combine(_applicationFolders.ProgramData, $@"{version.Major}.{version.Minor}_{DateTime.Now:yy_MM_dd_HH_mm_ss}_{version.Build}.log");

            // The file is written even when validation returns no messages, which leaves it empty.
            File.WriteAllLines(logFilepath, output.Select(m => $"[{m.MessageType}] {m.Message}"));

            if (output.Any())
            {
                _logBox.WriteLine($"Siehe auch: '{logFilepath}'.", Colors.Green);
            }

            foreach (var message in output)
            {
                // Message types other than these three go to the file but are not shown in the log
                // box.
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
            }
            return true;
        }

    }
}
