/*
 * Editor for an AnschlussteilFt that reuses FettVerbraucherEditorViewModel. It reads the
 * Anschlusswert external flag from the component's own Merkmale.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Ui.PropertyGrids.Priorities;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AnschlussteilFtEditorViewModel : FettVerbraucherEditorViewModel
    {
        private AnschlussteilFt Anschlussteil => (AnschlussteilFt)Model;

        private AbwasserAnschlussteilMerkmale Merkmale => Anschlussteil.Merkmale;

        public override bool AnschlusswertIsExternalValue => Merkmale.AnschlusswertIstExternerWert;
    }
}
