/*
 * Code-behind for the cover sheet page; when its data context becomes the matching view model, it
 * gives that view model a check that asks the embedded project data editor whether it is valid,
 * and that check answers false while the editor is absent.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.Views;

public partial class EditProjektDeckblattPage : UserControl
{
    public EditProjektDeckblattPage()
    {
        InitializeComponent();
    }

    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (DataContext is EditProjectDeckblattViewModel viewModel)
        {
            viewModel.IsValidHandler = () => ProjectDataEditorControl?.IsValid ?? false;
        }
    }
}
