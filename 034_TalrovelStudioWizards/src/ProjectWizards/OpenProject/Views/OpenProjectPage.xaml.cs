/*
 * Code-behind for the open project page; a double-click in the project browser moves the wizard to
 * its next page or finishes it.
 */
using System.Windows.Input;
using Talrovel.Studio.Wizards.ProjectWizards.OpenProject.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.OpenProject.Views;

/// <summary>
///     Interaction logic for OpenProjectPage.xaml
/// </summary>
public partial class OpenProjectPage
{
    public OpenProjectPage()
    {
        InitializeComponent();
    }

    private void ProjectBrowserViewMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        (DataContext as OpenProjectViewModel).Wizard.ShowNextPageOrFinally();
    }
}
