using System.Collections.Generic;

namespace Talrovel.Printing.Contracts.Variables
{
    /// <summary>
    /// Die Platzhalter (Name und Wert), die in Kopf- und Fußzeilen eines Reports ersetzt werden.
    /// Lookup and substitution are those of Talrovel.Common.Text.VariableEnvironment.
    /// </summary>
    public class VariableEnvironment : Talrovel.Common.Text.VariableEnvironment
    {
        public VariableEnvironment(IDictionary<string, string> variables) : base(new Dictionary<string, string>(variables))
        {
            Variables = variables;
        }

        public IDictionary<string, string> Variables { get; }
    }
}
