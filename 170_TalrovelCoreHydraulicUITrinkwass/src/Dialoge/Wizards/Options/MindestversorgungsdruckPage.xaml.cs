/*
 * Wizard page for the minimum supply pressure option; the code-behind only calls
 * InitializeComponent, leaving all content, bindings and data to the XAML and its DataContext.
 */
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Dialoge.Wizards.Options
{
    /// <summary>
    /// Interaktionslogik für MindestversorgungsdruckPage.xaml
    /// </summary>
    public partial class MindestversorgungsdruckPage : UserControl
    {
        public MindestversorgungsdruckPage()
        {
            InitializeComponent();
        }
    }
}
