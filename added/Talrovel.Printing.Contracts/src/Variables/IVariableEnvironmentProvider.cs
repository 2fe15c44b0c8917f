namespace Talrovel.Printing.Contracts.Variables
{
    /// <summary>
    /// Liefert die Platzhalter, die gerade gelten.
    /// </summary>
    public interface IVariableEnvironmentProvider
    {
        VariableEnvironment CurrentEnvironment { get; }
    }
}
