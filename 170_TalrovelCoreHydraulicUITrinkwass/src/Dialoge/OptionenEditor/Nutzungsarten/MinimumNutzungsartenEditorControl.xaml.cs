/*
 * A WPF user control with no logic or state; its constructor only builds the layout from markup.
 */
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.OptionenEditor.Nutzungsarten;

/// <summary>
/// Interaction logic for MinimumNutzungsartenEditorControl.xaml
/// </summary>
public partial class MinimumNutzungsartenEditorControl : UserControl
{
    public MinimumNutzungsartenEditorControl()
    {
        // Without this call the control stays empty and its named elements stay null.
        InitializeComponent();
    }
}
