/*
 * Shows the open project page as a modal dialog and, once it closes, returns the file name held by
 * that page's view model.
 */
using System;
using System.Windows;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Wizards.ProjectWizards.OpenProject.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.OpenProject;

public class OpenProjectWizard : IOpenProjectWizard
{
    private readonly OpenProjectViewModel _openProjectViewModel;
    private readonly Wizard _wizard;

    public OpenProjectWizard(Wizard wizard, OpenProjectViewModel openProjectViewModel)
    {
        _wizard = wizard;
        _openProjectViewModel = openProjectViewModel;
    }

    public string Execute()
    {
        _wizard.ShowDialog(_openProjectViewModel, resizeMode: ResizeMode.CanResizeWithGrip, additionalResources: new ResourceDictionary { Source = new Uri("pack://application:,,,/Talrovel.Studio.Wizards.plugin;component/ProjectWizards/ProjectWizardResources.xaml") });

        // Null after a cancel, because the view model clears Filename then; otherwise it is
        // whatever value the page holds.
        return _openProjectViewModel.Filename;
    }
}
