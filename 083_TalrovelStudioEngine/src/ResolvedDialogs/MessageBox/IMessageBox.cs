/*
 * Contract for a message box that can take an owner window, together with its own result, button
 * and image enums. The enums carry explicit numeric values.
 */
namespace Talrovel.Studio.Engine.ResolvedDialogs.MessageBox
{
    public interface IMessageBox : IOwnerSetable
    {
        /// <summary>
        /// Only the text is required. Left out, the caption is "Hinweis", the buttons are Ok alone,
        /// there is no icon and the default result is OK.
        /// </summary>
        StudioMessageBoxResult Show(string messageBoxText, string caption = "Hinweis", 
            StudioMessageBoxButton button = StudioMessageBoxButton.Ok,
            StudioMessageBoxImage icon = StudioMessageBoxImage.None, 
            StudioMessageBoxResult defaultResult = StudioMessageBoxResult.OK);
    }

    public enum StudioMessageBoxResult
    {
        Yes = 0,
        No = 1,
        OK = 2,
        Cancel = 3,
        None = 4
    }

    public enum StudioMessageBoxButton
    {
        Ok = 0,
        OkCancel = 1,
        YesNo = 2,
        YesNoCancel = 3
    }

    public enum StudioMessageBoxImage
    {
        Asterisk = 0,
        Error = 1,
        Warning = 2,
        Information = 3,
        Hand = 4,
        None = 5,
        Exclamation = 6,
        Question = 7,
        Stop = 8
    }
}
