/*
 * Code-behind that only loads the control's XAML layout through InitializeComponent and adds no
 * behaviour.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaction logic for RohrreihenEditorControl.xaml
    /// </summary>
    public partial class RohrreihenEditorControl : UserControl
    {
        public RohrreihenEditorControl()
        {
            InitializeComponent();
        }
    }
}
