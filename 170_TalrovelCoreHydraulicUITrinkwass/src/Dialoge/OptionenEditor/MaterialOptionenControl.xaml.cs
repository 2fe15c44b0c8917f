/*
 * UserControl code-behind with a single constructor that builds the XAML-declared content through
 * InitializeComponent and nothing more.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for MaterialOptionenControl.xaml
    /// </summary>
    public partial class MaterialOptionenControl : UserControl
    {
        public MaterialOptionenControl()
        {
            InitializeComponent();
        }
    }
}
