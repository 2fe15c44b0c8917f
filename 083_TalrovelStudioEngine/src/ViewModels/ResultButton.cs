/*
 * Names the button a dialog ended with; Cancel is first, so it is the enum's default value 0.
 */
namespace Talrovel.Studio.Engine.ViewModels
{
    public enum ResultButton
    {
        Cancel,
        OK,
        Yes,
        No,
        Close,
        Other
    }
}
