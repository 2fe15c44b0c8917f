/*
 * Lists the button sets a dialog can offer, from none to a single Close.
 */
namespace Talrovel.Studio.Engine.ViewModels
{
    public enum DialogButton
    {
        None,
        Ok,
        OkCancel,
        YesNo,
        YesNoCancel,
        Close
    }
}
