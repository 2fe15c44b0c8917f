/*
 * Stores a named string value as a document variable in the CAD document's object repository,
 * keyed by its name. Input comes from preset properties or from the command arguments.
 */
using Talrovel.Common.Exceptions;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi.Commands
{
    [CommandRegistration("SetDocumentVariable", Hidden = true)]
    internal class SetDocumentVariableCommand : CadApiCommand
    {
        public string VariablenName { get; set; }

        public string VariablenWert { get; set; }

        public override bool GetUserInput()
        {
            // Values already set on the properties win over arguments 1 and 2, and a missing value
            // becomes empty. Both are trimmed, so "SetDocumentVariable Scale 100" gives the name
            // "Scale" and the value "100".
            VariablenName = (VariablenName ?? GetCommandArgs(1) ?? string.Empty ).Trim();

            VariablenWert = (VariablenWert ?? GetCommandArgs(2) ?? string.Empty ).Trim();

            // A name or value that is empty or only whitespace raises a user error instead of
            // cancelling quietly.
            if (string.IsNullOrEmpty(VariablenName) || string.IsNullOrEmpty(VariablenWert))
            {
                throw new InvalidUserOperationException(
                    "Bitte geben Sie Namen und Wert der Variablen an (SetDocumentVariable Name Wert).", false);
            }

            return true;
        }

        public override void ExecuteNonInteractive()
        {
            // The variable's own name is used as the repository key, so setting the same name
            // again goes to the same key.
            var documentVariable = new DocumentVariable<string>
                {Value = VariablenWert, Name = VariablenName};

            ((CadDocument)CadDocument).ObjectRepository.SetObject(documentVariable, documentVariable.Name);
        }
    }
}
