/*
 * Sets the menu text and description of registered commands from a semicolon-separated CSV file.
 * GetUserInput takes the file name from the command argument or, when none is given, from an
 * open-file dialog; ExecuteNonInteractive then reads the file and applies each line.
 */
using System.IO;
using System.Linq;
using System.Text;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden;

/// <summary>
/// Mit diesem Befehl kann aus einer csv-Datei für die Commands displayName und description gelesen werden
/// </summary>
[CommandRegistration("ReadCommandlist", Hidden = true)]
class ReadCommandlistCommand : StudioCommand
{
    private readonly ITalrovelFileDialog _talrovelFileDialog;
    public string Filename { get; set; }

    public ReadCommandlistCommand(ITalrovelFileDialog talrovelFileDialog)
    {
        _talrovelFileDialog = talrovelFileDialog;
    }

    public override void ExecuteNonInteractive()
    {
        // Each line is read as CommandString;MenuText;Description, e.g. "Linie;Linie
        // zeichnen;Zeichnet eine Linie". Lines whose first field matches no command string exactly
        // (case-sensitive) are skipped and extra fields are ignored. A line with fewer than three
        // fields throws.
        var lines = File.ReadAllLines(Filename, Encoding.Default);
        foreach (var line in lines)
        {
            string[] values = line.Split(';');
            // SingleOrDefault throws if more than one registration has the same command string.
            CommandRegistrationAttribute commandRegistration = CommandInterpreter.CommandRegistrations.SingleOrDefault(c => c.CommandString == values[0]);
            if (commandRegistration != null)
            {
                commandRegistration.MenuText = values[1];
                commandRegistration.Description = values[2];
            }
        }
    }

    public override bool GetUserInput()
    {
        string commandArg = GetCommandArgs(1);

        if (!string.IsNullOrEmpty(commandArg))
        {
            Filename = commandArg;
        }
        else
        {
            _talrovelFileDialog.DefaultExt = ".csv";
            _talrovelFileDialog.Filter = "CSV Dateien (*.csv)|*.csv";
            _talrovelFileDialog.Title = "Befehlsliste laden";
            // A null result, where the dialog closed without a choice, is treated the same as
            // Cancel and stops the command.
            if (_talrovelFileDialog.ShowOpenFileDialog() != true)
            {
                return false;
            }

            Filename = _talrovelFileDialog.FileName;
        }

        return true;
    }
}
