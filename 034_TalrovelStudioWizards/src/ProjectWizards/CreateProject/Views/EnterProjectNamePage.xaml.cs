/*
 * Code-behind for the project name page that handles the "from existing project" template choice:
 * it asks for a .dpj file, adds that file as a new template entry, selects it and proposes a
 * unique variant name, while cancelling the dialog falls back to the empty template.
 */
using System.IO;
using System.Windows.Controls;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;
using Microsoft.Win32;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.Views;

/// <summary>
///     Interaction logic for EnterProjectNamePage.xaml
/// </summary>
public partial class EnterProjectNamePage
{
    public EnterProjectNamePage()
    {
        InitializeComponent();
    }

    public EnterProjectNameViewModel ViewModel
    {
        get => DataContext as EnterProjectNameViewModel;
        set => DataContext = value;
    }

    private void ComboBoxSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ViewModel?.FromExistingProjectTemplate is null) return;

        // Acts only when the existing-project entry itself is selected; selecting the newly added
        // entry below re-enters this handler and stops here.
        if (ComboBoxTemplate.SelectedItem is not ProjectTemplateViewModel ||
            ComboBoxTemplate.SelectedItem != ViewModel.FromExistingProjectTemplate) return;

        var openFileDialog = new OpenFileDialog
        {
            Title = "Welches Projekt kopieren?",
            Filter = "dpj-Datei|*.dpj",
            InitialDirectory = ViewModel.ApplicationFolders.ProjectDirectory
        };
        if (openFileDialog.ShowDialog() == true)
        {
            ViewModel.FromExistingProjectTemplate.Path = openFileDialog.FileName;

            var projectTemplate = new ProjectTemplateViewModel
            {
                Path = openFileDialog.FileName,
                DisplayName = Path.GetFileName(openFileDialog.FileName)
            };

            ViewModel.ProjectTemplates.Add(projectTemplate);
            ComboBoxTemplate.SelectedItem = projectTemplate;

            SetProjektVariantenName(projectTemplate.DisplayName);
        }
        else
        {
            ViewModel.SelectedTemplateViewModel = ViewModel.EmptyProjectTemplateViewModel;
        }
    }

    private void SetProjektVariantenName(string projectFileName)
    {
        var i = 0;
        // Counts up from one until the view model accepts the name, so Plan.dpj gives "Plan
        // (Variante1)", then "Plan (Variante2)" if the first name is not valid.
        do
        {
            ViewModel.ProjectName =
                $"{Path.GetFileNameWithoutExtension(projectFileName)} (Variante{++i})";
        } while (!ViewModel.IsValid);
    }
}
