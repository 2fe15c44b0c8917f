/*
 * Holds an options view model passed in at construction and exposes it through a read-only
 * property.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;


namespace Talrovel.Core.Hydraulic.UI.Common
{
    public class DefaultHydraulicOptionen
    {
        public DefaultHydraulicOptionen(OptionenViewModel optionen)
        {
            Optionen = optionen;
        }


        public OptionenViewModel Optionen { get; }
    }
}
