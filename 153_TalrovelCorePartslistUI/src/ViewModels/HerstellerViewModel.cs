/*
 * Pairs a manufacturer's Datanorm record and info with an icon. It shows as the info's name
 * wherever its ToString is used for display.
 */
using System.Windows.Media;
using Talrovel.Common.ViewModels;
using Talrovel.Core.Datanorm.Model;
using Talrovel.Core.HerstellerLibrary.Model;

namespace Talrovel.Core.Partslist.UI.ViewModels
{
    public class HerstellerViewModel : ViewModelBase
    {
        public Hersteller Hersteller { get; set; }
        public HerstellerInfo HerstellerInfo { get; set; }
        public ImageSource Image { get; set; }

        public override string ToString()
        {
            return HerstellerInfo.Name;
        }
    }
}
