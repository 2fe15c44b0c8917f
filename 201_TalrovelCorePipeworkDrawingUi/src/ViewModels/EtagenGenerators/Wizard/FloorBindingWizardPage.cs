/*
 * Wizard page titled "Bindung" that reports whether the floors are inserted as blocks or as
 * external references, reading InsertAsBlock from the shared MainFloorViewModel. It is always
 * valid, and its activate, cancel and complete hooks do nothing, so the page only contributes its
 * summary.
 */
using System.Windows.Media;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels.EtagenGenerators.Wizard
{
    public class FloorBindingWizardPage : FloorWizardPage
    {
        public FloorBindingWizardPage(MainFloorViewModel mainFloorViewModel) : base(mainFloorViewModel, "Bindung")
        {
            Image = ImageHelper.CreateBitmapImageFromResource(this);
        }

        protected override void OnActivatePage()
        {
        }

        protected override void OnWizardCanceled()
        {
        }

        protected override void OnWizardCompleted()
        {
        }

#pragma warning disable CA1822 // Member als statisch markieren
        protected override bool IsPageValid() => true;
        protected override string GetSummaryText()
        {
            // The text is built at request time, so it follows the latest InsertAsBlock choice.
            if (!MainFloorViewModel.InsertAsBlock)
            {
                return "Die Etagen werden als externe Referenzen eingefügt.";
            }
            else
            {
                return "Die Etagen werden als Blöcke eingefügt.";
            }
        }
#pragma warning restore CA1822 // Member als statisch markieren
    }
}
