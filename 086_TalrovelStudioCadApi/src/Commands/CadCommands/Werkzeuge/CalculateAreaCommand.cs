/*
 * GetUserInput calls CadCommands.CalculateArea and shows the returned text in the injected message
 * box, titled Ergebnis with a single OK button, then returns true. ExecuteNonInteractive does
 * nothing.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using System.Windows;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge;

[CommandRegistration("MeasurePlan")]
public class CalculateAreaCommand : CadApiCommand
{
    private readonly IMessageBox _messageBox;

    public CalculateAreaCommand(IMessageBox messageBox)
    {
        _messageBox = messageBox;
    }

    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        var area = ((CadDocument)CadDocument).CadCommands.CalculateArea();
        // A null result ends the command with false, so no message box appears.
        if (area == null)
        {
            return false;
        }

        _messageBox.Show(area,
            "Ergebnis",
            TalrovelMessageBoxButton.OK,
            TalrovelMessageBoxImage.Question,
            TalrovelMessageBoxResult.Cancel);
        return true;
    }
}
