/*
 * Code-behind for a CommandOptionsControl whose constructor only initializes its XAML layout.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.Heizlast.Ui.Heizlast
{
    public partial class CreateKonstruktionslinieDachEtageControl : CommandOptionsControl
    {
        public CreateKonstruktionslinieDachEtageControl()
        {
            this.InitializeComponent();
        }
    }
}
