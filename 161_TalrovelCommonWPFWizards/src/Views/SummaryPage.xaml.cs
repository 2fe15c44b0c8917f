using System.Windows.Controls;

namespace Talrovel.Common.WPF.Wizards.Views;

/// <summary>
/// Interaction logic for SummaryPage.xaml
/// </summary>
public partial class SummaryPage : UserControl
{
    public SummaryPage()
    {
        InitializeComponent();
    }
}
