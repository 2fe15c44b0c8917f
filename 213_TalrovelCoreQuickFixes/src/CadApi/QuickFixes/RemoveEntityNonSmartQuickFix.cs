/*
 * Runs the same deletion as RemoveEntityQuickFix but with HealPipes turned off, so the
 * SmartEraseOptions passed to SmartErase have SchliesseLeitungsLücken set to false. It also shows
 * its own description.
 */
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Core.CadApi;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.QuickFixes.Properties;

namespace Talrovel.Core.QuickFixes.CadApi.QuickFixes
{
    [ApplyQuickfixTo("RemoveEntityNonSmart", false)]
    class RemoveEntityNonSmartQuickFix : RemoveEntityQuickFix
    {
        #region Properties

        #region Overrides of QuickFix

        public override string Description => Resources.RemoveEntityNonSmartQuickFix_Löscht_alle_fehlerhaften_Objekte_ohne_die_Leitungen_zu_heilen;

        #endregion

        #endregion

        public RemoveEntityNonSmartQuickFix(IDrawing drawing, IPerspectiveSelectionService perspectiveSelectionService) : base(drawing, perspectiveSelectionService)
        {
            // Runs after the base constructor has set HealPipes to true, so this assignment takes
            // effect.
            HealPipes = false;
        }
    }
}
