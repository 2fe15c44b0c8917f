/*
 * Derives from StudioCommand and takes its document through the constructor instead of from a
 * CadApiCommand base; CanExecute accepts only an IDwgDocument, and GetUserInput then calls
 * CadCommands.Undo and returns true.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using System.Windows;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Bearbeiten;
[CommandRegistration("_Undo")]
public class UndoCommand : StudioCommand
{
    private readonly IDocument _document;

    public UndoCommand(IDocument document)
    {
        _document = document;
    }

    /// <summary>
    /// The as cast gives null for any other document type, so this property can be read only after
    /// CanExecute has returned true.
    /// </summary>
    public  ICadDocument CadDocument => (_document as IDwgDocument).CadDocument;

    public override bool CanExecute(object parameter) => _document is IDwgDocument;

    public override void ExecuteNonInteractive()
    {
    }

    public override bool GetUserInput()
    {
        CadDocument.CadCommands.Undo();
        return true;
    }
}
