/*
 * Holds a message box request: message, title and buttons are fixed at construction, while
 * MessageBoxResult can still be written afterwards.
 */
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Hydraulic.Shared.Events
{
    public class MessageBoxEvent
    {
        public string Message { get; }
        public string Title { get; }
        public TalrovelMessageBoxButton Buttons { get; }
        public TalrovelMessageBoxResult MessageBoxResult { get; set; }


        public MessageBoxEvent(
          string message,
          string title,
          TalrovelMessageBoxButton buttons,
          TalrovelMessageBoxResult defaultResult = TalrovelMessageBoxResult.OK)
        {
            Message = message;
            Title = title;
            Buttons = buttons;
            // Starts as defaultResult, which is OK unless given, so readers get that value if
            // nothing else sets a result.
            MessageBoxResult = defaultResult;
        }
    }
}
