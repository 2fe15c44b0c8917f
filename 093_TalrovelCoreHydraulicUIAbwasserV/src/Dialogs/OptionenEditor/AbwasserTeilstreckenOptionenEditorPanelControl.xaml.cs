/*
 * An editor panel control that adds no behavior beyond its markup; creating it just builds the
 * visual tree defined there.
 */
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.OptionenEditor
{
    /// <summary>
    /// Interaction logic for AbwasserTeilstreckenOptionenEditorPanelControl.xaml
    /// </summary>
    public partial class AbwasserTeilstreckenOptionenEditorPanelControl : UserControl
    {
        public AbwasserTeilstreckenOptionenEditorPanelControl()
        {
            // Code added to this constructor that uses named elements must come after this call,
            // which assigns them.
            InitializeComponent();
        }
    }
}
