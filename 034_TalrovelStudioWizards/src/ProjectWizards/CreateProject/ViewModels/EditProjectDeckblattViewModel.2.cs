/*
 * Wizard page for the project cover sheet: when the wizard completes, it copies each field of
 * ProjectDeckblatt into the named document properties of the current project's document model.
 * Some fields go under keys that differ from their names, such as SystemName to Subject,
 * SystemNumber to Keywords and PlantName to Title.
 */
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Interfaces;
using Talrovel.Util.WPF.Wizards.ViewModels;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
    public class EditProjectDeckblattViewModel : WizardPageViewModel
    {
        public ProjectDeckblatt ProjectDeckblatt { get; private set; }

        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.EditProjectDeckblattPage_Condition;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        protected override void OnWizardCompleted()
        {
            var documentModel = CurrentProjectService.Instance.GetDocumentModelOfCurrentProject();

            DocumentProperties properties = documentModel.Documents.DocumentProperties;

            properties["Project"] = ProjectDeckblatt.ProjectName;
            properties["Designation"] = ProjectDeckblatt.Designation;
            properties["PackageNumber"] = ProjectDeckblatt.PackageNumber;
            properties["Author"] = ProjectDeckblatt.Author;
            properties["Organization"] = ProjectDeckblatt.Organization;
            properties["Division"] = ProjectDeckblatt.Division;
            properties["Subject"] = ProjectDeckblatt.SystemName;
            properties["Keywords"] = ProjectDeckblatt.SystemNumber;
            properties["Title"] = ProjectDeckblatt.PlantName;
            // Dates and flags are stored as strings: the creation date in the current culture's
            // long date form, and IsDeleted as "True" or "False".
            properties["Created"] = ProjectDeckblatt.CreationDate.ToLongDateString();
            properties["PlantNumber"] = ProjectDeckblatt.PlantNumber;
            properties["Delete"] = ProjectDeckblatt.IsDeleted.ToString();
            properties["Location"] = ProjectDeckblatt.Location;
        }
        #endregion
    }
}
