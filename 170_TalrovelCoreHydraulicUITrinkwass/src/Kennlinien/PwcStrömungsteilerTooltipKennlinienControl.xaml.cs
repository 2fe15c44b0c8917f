/*
 * Code-behind for the tooltip variant of the curve display; it only loads its XAML, which supplies
 * all content and bindings.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Kennlinien
{
    /// <summary>
    /// Interaktionslogik für PwcStrömungsteilerTooltipKennlinienControl.xaml
    /// </summary>
    public partial class PwcStrömungsteilerTooltipKennlinienControl : UserControl
    {
        public PwcStrömungsteilerTooltipKennlinienControl()
        {
            this.InitializeComponent();
        }
    }
}
