/*
 * Shows the project creation wizard as a modal dialog that starts at the injected start page view
 * model, with the wizard instance and the page view model both supplied through the constructor.
 */
using System;
using System.Windows;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject;

internal class CreateProjectWizard : ICreateProjectWizard
{
    private readonly StartPageViewModel _startPageViewModel;
    private readonly Wizard _wizard;

    public CreateProjectWizard(Wizard wizard, StartPageViewModel startPageViewModel)
    {
        _wizard = wizard;
        _startPageViewModel = startPageViewModel;
    }

    public void Execute()
    {
        // Merges the project wizard resource dictionary from the plugin assembly into the dialog,
        // so the page templates defined there are available.
        _wizard.ShowDialog(_startPageViewModel, true, 800, resizeMode: ResizeMode.CanResizeWithGrip, additionalResources: new ResourceDictionary { Source = new Uri("pack://application:,,,/Talrovel.Studio.Wizards.plugin;component/ProjectWizards/ProjectWizardResources.xaml") });
    }
}
