/*
 * Wizard page where the user names a new project, whose file lies at
 * BranchRoot\tools\projectname\work\<name>\<name>.sxd. The IDataErrorInfo indexer checks the name
 * against that path, and IsPageValid is true only when the indexer returns no message. On
 * completion the open project is closed, after a save prompt if it is dirty. A new project is then
 * prepared at that path, all models are initialised and the project is filled from the selected
 * template. Failures in preparation and population are logged, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.IO;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.DocumentModel.Project;
using Talrovel.Studio.Engine.DocumentModel.ProjectTemplate;
using Talrovel.Studio.Engine.Interfaces;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.Extensions;
using Talrovel.Util.Patterns.MVVM;
using Talrovel.Util.WPF.Wizards.ViewModels;
using Talrovel.Studio.Services.Window;
using System.Collections.ObjectModel;
using Talrovel.Studio.Engine.Settings;
using Talrovel.Studio.Util.Logging;
using Talrovel.Studio.Services.Services;
using Talrovel.Studio.Engine.ProjektOptions;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
    public class EnterProjectNameViewModel : WizardPageViewModel, IDataErrorInfo
    {
        #region C'tor

        public EnterProjectNameViewModel()
        {
        }

        #endregion

        #region Properties

        public ProjectTemplateViewModel EmptyProjectTemplateViewModel { get; private set; }
        public ProjectTemplateViewModel FromExistingProjectTemplate { get; private set; }
        public StartPageViewModel Masterpage { get; private set; }
        public string ProjectName { get; set; }
        public DelegateCommand OpenProjectFolderInExplorerCommand { get; private set; }
        public string ProjectPath { get; private set; }
        public ObservableCollection<ProjectTemplateViewModel> ProjectTemplates { get; private set; }
        public DelegateCommand OpenTemplateFolderInExplorerCommand { get; private set; }

        public ProjectTemplateViewModel SelectedTemplateViewModel { get; set; }

        public Boolean TemplateSelected
        {
            get
            {
                // A selected template with a null Name counts as no selection, which the Templates
                // check reports.
                return SelectedTemplateViewModel != null && SelectedTemplateViewModel.Name != null;
            }
        }

        #endregion

        #region Overrides

        protected override void OnActivatePage()
        {
            // A fresh collection is built on every activation, so the list never keeps entries
            // from an earlier visit.
            this.ProjectTemplates = new ObservableCollection<ProjectTemplateViewModel>();

            // The collection was just created, so the outcome depends on
            // SelectedTemplateViewModel: with no selection the list stays empty; otherwise it
            // holds the empty and from-existing templates.
            if (this.ProjectTemplates != null && SelectedTemplateViewModel == null)
                this.ProjectTemplates.Clear();
            else
            {
                this.ProjectTemplates.Add(this.EmptyProjectTemplateViewModel);
                this.ProjectTemplates.Add(this.FromExistingProjectTemplate);
            }
            // With no selection the empty template is picked, so a later activation takes the else
            // branch and fills the list.
            if (SelectedTemplateViewModel == null)
                SelectedTemplateViewModel = this.EmptyProjectTemplateViewModel;
        }

        protected override string GetSummaryText()
        {
            return StudioResx.EnterProjectNamePage_ProjectName_Text;
        }

        protected override void OnWizardCompleted()
        {
            IProject loadedProject = null;

            //Projekt zu speicherndes Projekt schließen
            if (Repository.Instance.CurrentProject != null)
            {
                // Starts at close-without-saving, so a clean project is closed without a prompt.
                DoAfterProjectSaving doAfterProjectSaving = DoAfterProjectSaving.CloseWithoutSaving;
                if (ProjectService.IsProjectDirty())
                    doAfterProjectSaving = SaveActivatedBeforeClosingQuery();

                switch (doAfterProjectSaving)
                {
                    // AbortOperation and DefaultValue both leave without creating the new project,
                    // so the current one stays open.
                    case DoAfterProjectSaving.AbortOperation:
                        return;
                    case DoAfterProjectSaving.CloseWithoutSaving:
                        ProjectService.CloseProject(false);
                        break;
                    case DoAfterProjectSaving.CloseAfterSaving:
                        ProjectService.CloseProject();
                        break;
                    case DoAfterProjectSaving.DefaultValue:
                        return;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            
            try
            {
                // relPath and filename name the same location, one with the §BranchDir placeholder
                // and one resolved against BranchRoot; for example, the name Foo gives
                // ...\tools\projectname\work\Foo\Foo.sxd.
                string relPath = @"§BranchDir\tools\projectname\work\" + ProjectName + @"\"+ProjectName+".sxd";
                string filename = Repository.Instance.Locator.Resolve<ICommandLine>().BranchRoot + "\\tools\\projectname\\work\\" + ProjectName + "\\" + ProjectName + ".sxd";
                var docPropertis = new DocumentProperties();

                // The result is cast with as, so a result that is not an IProject leaves
                // loadedProject null and skips InitAllModels.
                loadedProject = ProjectService.PrepareNewProject(relPath, filename, docPropertis) as IProject;
                if (loadedProject != null)
                    ModelManager.InitAllModels();
            }
            catch(Exception e)
            {
                LogService.Error(StudioResx.EnterProjectName_Creation_Error + e.Message);
                // Returning here skips template population when preparation threw.
                return;
            }
            try
            {
                // Any exception here is logged, and the wizard still completes.
                ProjectService.PopulateByTemplate(SelectedTemplateViewModel.Template, loadedProject, true);
            }
            catch (Exception e)
            {
                LogService.Error(StudioResx.EnterProjectName_Population_Error + e.Message);
            }
        }

        private bool HasActiveProjectBeenClosed(string newProjectFullFileName)
        {
            // True only when a path is given and the repository's SaveActivatedBeforeClosing flag
            // is set.
            return newProjectFullFileName != null && Repository.Instance.SaveActivatedBeforeClosing;
        }

        protected override bool IsPageValid()
        {
            // Only the ProjectName check decides validity; the Templates message does not affect
            // it.
            return this["ProjectName"] == null;
        }

        #endregion

        #region Commands



        #endregion

        #region Validation Message

        public string Error
        {
            get { return null; }
        }

        public string this[string columnName]
        {
            get
            {
                if (columnName == "ProjectName")
                {
                    if (String.IsNullOrEmpty(ProjectName))
                        return StudioResx.EnterProjectNamePage_ProjectName_EnterName;

                    Repository repository = Repository.Instance;
                    ICommandLine commandLine = repository.Locator.Resolve<ICommandLine>();

                    // This is the same path built in OnWizardCompleted, so a name is rejected
                    // exactly when its project file already exists there.
                    string fileName = commandLine.BranchRoot + @"\tools\projectname\work\" + ProjectName + @"\" + ProjectName + ".sxd";
                    if (File.Exists(fileName))
                        return StudioResx.EnterProjectNamePage_ProjectName_ProjectNameExists;
                }

                else if (columnName == "Templates") 
                {
                    // Checked only for the Templates column.
                    if(!TemplateSelected)
                        return StudioResx.EnterProjectNamePage_Template_NoTemplate;
                }

                return null;
            }
        }

        #endregion
    }
}
