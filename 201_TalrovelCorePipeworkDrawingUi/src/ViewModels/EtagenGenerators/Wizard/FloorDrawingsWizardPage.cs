/*
 * Wizard page for assigning architecture plans to floors. It is valid once at least one floor's
 * drawing path names an existing file. For a new insertion it nests a scale page beneath it; when
 * updating, that page is left out.
 */
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    public class FloorDrawingsWizardPage : FloorWizardPage
    {
        public FloorDrawingsWizardPage(MainFloorViewModel mainFloorViewModel) : base(mainFloorViewModel, "Architekturgrundrisse zuweisen")
        {
            if (!mainFloorViewModel.IsUpdating)
            {
                var floorScaleWizardPage = new FloorScaleWizardPage(mainFloorViewModel);
                SubPages.Add(floorScaleWizardPage);
            }

            Image = ImageHelper.CreateBitmapImageFromResource(this);
        }

        protected override string GetSummaryText() => "Architekturgrundrisse wurden zugewiesen";

        protected override bool IsPageValid()
        {
            // File.Exists returns false for null or empty paths, so floors without a drawing do
            // not count.
            return MainFloorViewModel.Floors.Any(fl => File.Exists(fl.FilenameDrawing));
        }
    }
}
