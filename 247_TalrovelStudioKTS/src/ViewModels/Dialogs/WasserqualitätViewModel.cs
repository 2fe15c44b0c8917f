/*
 * Dialog view model adding no members to what DialogViewModel provides.
 */
using Talrovel.Studio.Engine.ViewModels;

namespace Talrovel.Studio.KTS.ViewModels.Dialogs
{
    public class WasserqualitätViewModel : DialogViewModel
    {
    }
}
