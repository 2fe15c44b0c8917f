/*
 * Contract for a quick fix offered for a logged message. It can be run as an ICommand, and flags
 * control whether it deletes the message or itself.
 */
namespace Talrovel.Studio.Engine.Services.MessageLogger
{
    using System.Windows.Input;

    public interface IQuickFix : ICommand
    {
        string Description { get; }
        string Text { get; }
        System.Action Action { get; }
        Message Message { get; set; }
        bool DeletesMessage { get; set; }
        bool DeletesQuickFix { get; set; }
        void Delete();
    }
}
