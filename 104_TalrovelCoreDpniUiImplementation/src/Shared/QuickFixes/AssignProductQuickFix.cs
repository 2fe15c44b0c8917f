/*
 * Quick fix that parses the "ids" solution parameter into object ids and finds the first matching
 * component that carries a product. It selects and zooms to that component, then opens the product
 * choice. If the choice succeeds, it writes the chosen datanorm link and product sequence id back
 * to the component's Merkmale, notifies the UI base, and marks the problem solved. The
 * pipe-section getter is called on every execution, so the search always runs over the sections
 * current at that moment.
 */
namespace Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes
{
    using System;
    using System.Linq;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.QuickFixes.Implementation;
    using Talrovel.Core.Dpni.Ui.Implementation.Properties;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Messages.Services.Solutions;

    [ApplyQuickfixToAttribute("AssignProduct", false)]
    internal class AssignProductQuickFix : QuickFix
    {
        private readonly Func<Teilstrecke[]> _alleTeilstreckenGetter;
        private readonly IComponentSelectionService _componentSelectionService;
        private readonly IProduktAuswahlService _produktAuswahlService;
        private readonly DpniUiBase _dpniUiBase;

        public override String Text => Resources.AssignProductQuickFix_Ändern;

        public override String Description => Resources.AssignProductQuickFix_Öffnet_den_Dialog_zur_Auswahl_eines_Produkts;

        public AssignProductQuickFix(Func<Teilstrecke[]> alleTeilstreckenGetter, IComponentSelectionService componentSelectionService, IProduktAuswahlService produktAuswahlService, DpniUiBase dpniUiBase)
        {
            _alleTeilstreckenGetter = alleTeilstreckenGetter;
            _componentSelectionService = componentSelectionService;
            _produktAuswahlService = produktAuswahlService;
            _dpniUiBase = dpniUiBase;
        }

        public override void Execute(Object parameter)
        {
            var handles = Converter.IdsFromString(GetSolutionParameter("ids"));

            // Distinct drops components shared by several pipe sections, and OfType keeps only
            // those carrying a product, so a matching id on a component without one is skipped;
            // with no match the fix returns without selecting anything.
            var bauteil = _alleTeilstreckenGetter().SelectMany(ts => ts.Bauteile).Distinct().Where(bt => handles.Contains(bt.ObjectId)).ToArray().OfType<IBauteilMitProdukt>().FirstOrDefault();
            if (bauteil == null)
            {
                return;
            }

            // Only the single found component is selected and zoomed, even when the "ids"
            // parameter lists several.
            String[] ids = new[] { bauteil.ObjectId };
            _componentSelectionService.SetSelectedHandles(ids);
            _componentSelectionService.ZoomHandles(ids);

            EditProdukt(bauteil);
        }

        private void EditProdukt(IBauteilMitProdukt bauteil)
        {
            var datanormLink = bauteil.Merkmale.FestgelegterDatanormLink;
            var produktfolgeId = bauteil.Merkmale.FestgelegteProduktfolgeId;

            // Both values start as the currently fixed link and sequence id and are passed by ref
            // so the service can replace them; a false result leaves Merkmale unchanged and the
            // problem unsolved.
            if (!_produktAuswahlService.TryWähleProdukt(bauteil.BauteilSymbolId, bauteil.DisplayName, bauteil.GetProduktType(), true, ref datanormLink, ref produktfolgeId))
            {
                return;
            }

            // A null link keeps the previously fixed link, whereas the sequence id on the next
            // line is written whatever value came back.
            if (datanormLink != null)
            {
                bauteil.Merkmale.FestgelegterDatanormLink = datanormLink;
            }

            bauteil.Merkmale.FestgelegteProduktfolgeId = produktfolgeId;

            _dpniUiBase.HandleBauteilPropertyChanged(new IRohrnetzBauteil[] { bauteil }, true, true);

            // Set only after the write-back and notification, so returning early at either earlier
            // exit leaves the problem open.
            this.HasProblemBeenSolved = true;
        }
    }
}
