/*
 * Summary page for the floor arrangement that nests the binding page beneath it and is always
 * valid. Its text reports horizontal alignment only for InsertOrientation.Horizontally.
 */
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    public class FloorLevelOrienentationWizardPage : FloorWizardPage
    {
        public FloorLevelOrienentationWizardPage(MainFloorViewModel mainFloorViewModel) : base(mainFloorViewModel, "Zusammenfassung Anordnung der Etagen")
        {
            SubPages.Add(new FloorBindingWizardPage(mainFloorViewModel));

            Image = ImageHelper.CreateBitmapImageFromResource(this);
        }


#pragma warning disable CA1822 // Member als statisch markieren
        protected override bool IsPageValid() => true;
        protected override string GetSummaryText()
        {
            // Every orientation other than Horizontally is described as vertical, so any further
            // enum value would also be summarized as vertical.
            if (MainFloorViewModel.InsertOrientation != InsertOrientation.Horizontally)
            {
                return "Die Etagen werden vertikal ausgerichtet.";
            }
            else
            {
                return "Die Etagen werden horizontal ausgerichtet.";
            }
        }
#pragma warning restore CA1822 // Member als statisch markieren
    }
}
