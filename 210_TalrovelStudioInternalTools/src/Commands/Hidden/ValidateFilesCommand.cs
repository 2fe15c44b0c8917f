/*
 * Base for commands that validate user-chosen files. GetUserInput shows a multi-file open dialog
 * with FileExtension as the default extension, and a subclass fills Messages in
 * ExecuteNonInteractive. ShowResults then either confirms success or offers to save the messages
 * as lines of a log file. The constructor marks the command for asynchronous execution.
 */
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.Engine.CommandModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

namespace Talrovel.Studio.InternalTools.Commands.Hidden;

public abstract class ValidateFilesCommand : StudioCommand
{
    protected readonly ITalrovelFileDialog TalrovelFileSaveDialog;

    protected readonly ITalrovelFileDialog TalrovelFileOpenDialog;

    protected IEnumerable<string> Messages;

    protected virtual string FileExtension { get; } = ".xml";

    protected ValidateFilesCommand(ITalrovelFileDialog talrovelFileSaveDialog, ITalrovelFileDialog talrovelFileOpenDialog)
    {
        TalrovelFileSaveDialog = talrovelFileSaveDialog;
        TalrovelFileOpenDialog = talrovelFileOpenDialog;
        IsExecutedAsync = true;
    }

    public override bool GetUserInput()
    {
        TalrovelFileOpenDialog.DefaultExt = FileExtension;
        var dialogResult = TalrovelFileOpenDialog.ShowOpenFilesDialog();
        // Only an explicit false cancels; null and true both return true. For example, null gives
        // !(true & false), which is true.
        return !((dialogResult.GetValueOrDefault() == false) & dialogResult.HasValue);
    }

    public override void ShowResults()
    {
        // Null means the subclass set no result, so nothing is shown.
        if (Messages == null)
            return;
        if (!Messages.Any())
        {
            MessageBox.Show("Validierung erfolgreich. Es wurden keine Fehler entdeckt.");
            return;
        }

        MessageBox.Show("Die Validierung hat Fehler entdeckt. Sie können sich die Fehler in einer Textdatei speichern.");
        TalrovelFileSaveDialog.DefaultExt = "log";
        TalrovelFileSaveDialog.FileName = "Errors.log";
        if (TalrovelFileSaveDialog.ShowSaveFileDialog().GetValueOrDefault())
        {
            // Each message becomes one line. Nothing is written if the save dialog is cancelled.
            File.WriteAllLines(TalrovelFileSaveDialog.FileName, Messages, Encoding.Default);
        }
    }
}
