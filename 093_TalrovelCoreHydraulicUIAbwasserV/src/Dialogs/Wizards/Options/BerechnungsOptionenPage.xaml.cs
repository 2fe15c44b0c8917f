/*
 * A user control whose constructor only builds its layout from the paired markup, with no logic of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dialogs.Wizards.Options
{
/// <summary>
/// Interaction logic for BerechnungsOptionenPage.xaml
/// </summary>
public partial class BerechnungsOptionenPage : UserControl
{
    public BerechnungsOptionenPage()
    {
        // Named elements from the markup stay null until this call returns.
        InitializeComponent();
    }
}
}
