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
    }

    public interface IMessage
    {
        string Text { get; }

        MessageLevel Level { get; }

        string MessageId { get; }

        ISolution[] GetSolutions();
    }
}
