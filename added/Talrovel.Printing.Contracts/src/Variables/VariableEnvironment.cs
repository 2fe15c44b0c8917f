using System.Collections.Generic;

namespace Talrovel.Printing.Contracts.Variables
{
    /// <summary>
    /// Die Platzhalter (Name und Wert), die in Kopf- und Fußzeilen eines Reports ersetzt werden.
    /// </summary>
    public class VariableEnvironment
    {
        public VariableEnvironment(IDictionary<string, string> variables)
        {
            Variables = variables;
        }

        public IDictionary<string, string> Variables { get; }
    }
}
