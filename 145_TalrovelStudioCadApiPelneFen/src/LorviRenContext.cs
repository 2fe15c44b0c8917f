using Talrovel.Studio.CadApi.PelneFen.ViewModels;

namespace Talrovel.Studio.CadApi.PelneFen
{
    /// <summary>
    /// The drawing view model of the drawing that is open, set when its document is initialized and read by
    /// the drawing commands, their adapters and the snap options dialog.
    /// </summary>
    public class LorviRenContext
    {
        public static LorviRenContext Instance { get; } = new LorviRenContext();

        public PelneFenViewModel ViewModel { get; set; }
    }
}
