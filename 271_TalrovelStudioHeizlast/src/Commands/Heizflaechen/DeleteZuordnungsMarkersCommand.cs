/*
 * Erases every assignment marker in the drawing through the heating-surface provider, with all
 * layers made visible and drawing modifications ignored during the erase; both sections are
 * disposed in reverse order afterwards.
 */
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Heizflaechen
{
    [CommandRegistration("DeleteHeatingSurfaceAllocationMarkers")]
    public class DeleteZuordnungsMarkersCommand : HeizflaechenCommand
    {
        public override void ExecuteNonInteractive()
        {
            using (new AllLayersVisibleSection(CadDocument.Drawing))
            using (new IgnoreCadDocumentModificationsSection(CadDocument.Drawing, false))
            {
                HeizlastGewerkViewModelAlt.HeizflaechenProvider.EraseAllZuordnungsMarkers(CadDocument.Drawing);
            }
        }
    }
}
