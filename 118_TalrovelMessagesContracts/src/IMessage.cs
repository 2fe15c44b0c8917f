namespace Talrovel.Messages.Contracts
{
    public enum MessageLevel
    {
        Success = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
        FatalError = 4,
        /// <summary>Ein Fehler, den erst die abschließende Prüfung des Netzes vor der Auslegung findet.</summary>
        FinalCheckError = 5,
        /// <summary>An error whose solution is to delete or turn the component (a reversed pressure reducer or flow divider, 079).</summary>
        DeleteQuickFix = 6,
    }

    public interface IMessage
    {
        string Text { get; }

        MessageLevel Level { get; }

        string MessageId { get; }

        ISolution[] GetSolutions();
    }
}
