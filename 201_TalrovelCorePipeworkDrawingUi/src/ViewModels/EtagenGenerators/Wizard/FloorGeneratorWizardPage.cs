/*
 * Wizard page for defining floors, with the drawing-assignment page nested beneath it. It is valid
 * only when the floor list is non-empty and the shared view model reports no error text.
 */
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    public class FloorGeneratorWizardPage : FloorWizardPage
    {
        public FloorGeneratorWizardPage(MainFloorViewModel mainFloorViewModel) : base(mainFloorViewModel, "Etagen definieren")
        {
            SubPages.Add(new FloorDrawingsWizardPage(mainFloorViewModel));

            Image = ImageHelper.CreateBitmapImageFromResource(this);
        }

        /// <summary>
        /// The count includes the roof and ground entries when they are generated, for example
        /// seven for floors -1..3.
        /// </summary>
        protected override string GetSummaryText() => string.Format(CultureInfo.CurrentCulture, format: "Es wurden {0} Etagen erzeugt.", MainFloorViewModel.Floors.Count);

        protected override bool IsPageValid()
            => MainFloorViewModel.Floors.Any() &&
               MainFloorViewModel.Error == string.Empty;
    }
}
