/*
 * Placeholder chart view model with empty axis texts that only carries a message explaining why no
 * curve is shown.
 */
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Ui.Properties;

namespace Talrovel.Core.Produktdaten.Ui.ViewModels
{
    public class KennlinieNichtVerfügbarViewModel : KennlinienViewModel
    {
        /// <summary>
        /// Static, so the same resource text is shared by all instances.
        /// </summary>
        public static string NichtVerfügbarWeilNichtRepräsentant => Resources.Kennlinie_nicht_verfügbar_weil_kein_Repräsentant;
        
        public string NichtVerfübarText { get; }

        public KennlinieNichtVerfügbarViewModel(IMaterialRepository materialRepository, string nichtVerfübarText) 
            : base(materialRepository, "", "", "", "")
        {
            NichtVerfübarText = nichtVerfübarText;
        }
    }
}
