/*
 * Wizard page for choosing the folder of a new project: it keeps the chosen folder in Path, shows
 * its resource summary text and always reports itself valid, so no check on the folder happens on
 * this page.
 */
using System.IO;
using System.Windows;
using Talrovel.Studio.Engine.DocumentModel.Project;
using Talrovel.Studio.Wizards.Resources;
using Talrovel.Util.WPF.Wizards.ViewModels;
using Talrovel.Util.Patterns.MVVM;
using System.Windows.Forms;
using Talrovel.Studio.Engine.DocumentModel.ProjectTemplate;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services.Services;
using Talrovel.Studio.Services.Window;
using Talrovel.Studio.Util.Logging;
using Talrovel.Studio.Engine.Global;
using Talrovel.Studio.Engine.Interfaces;
using Talrovel.Studio.Engine.ProjektOptions;
using Talrovel.Util.Extensions;
using Talrovel.Studio.Engine.Settings;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels
{
    public class ChooseProjectFolderViewModel : WizardPageViewModel
    {
        #region Properties

        /// <summary>
        /// Nothing in this class reads or checks this value, so an empty or null path still passes
        /// the page.
        /// </summary>
        public string Path { get; set; }

        #endregion

        #region Overrides

        protected override string GetSummaryText()
        {
            return StudioResx.ChooseProjectFolderPage_Text;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        #endregion
    }
}
