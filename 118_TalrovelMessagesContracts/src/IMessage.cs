namespace Talrovel.Messages.Contracts
{
    public enum MessageLevel
    {
        Success = 0,
        Information = 1,
        Warning = 2,
        Error = 3,
        FatalError = 4,
    }

    public interface IMessage
    {
        string Text { get; }

        MessageLevel Level { get; }

        string MessageId { get; }

        ISolution[] GetSolutions();
    }
}
