/*
 * Code-behind for the project folder page; it only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.Views;

/// <summary>
///     Interaction logic for ChooseProjectFolderPage.xaml
/// </summary>
public partial class ChooseProjectFolderPage : UserControl
{
    public ChooseProjectFolderPage()
    {
        InitializeComponent();
    }
}
