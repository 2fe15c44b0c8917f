/*
 * WPF user control whose code-behind only builds its XAML-defined content in the constructor; it
 * has no properties or event handlers.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor
{
    /// <summary>
    /// Interaction logic for BauteileigenschaftenOptionenControl.xaml
    /// </summary>
    public partial class BauteileigenschaftenOptionenControl : UserControl
    {
        public BauteileigenschaftenOptionenControl()
        {
            InitializeComponent();
        }
    }
}
