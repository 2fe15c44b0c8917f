/*
 * Builds report rows for the components of one FluidTeilstrecke, using only the data of its
 * AuslegungsBetriebsFall. Its Einbauteile are filtered, grouped by HauptBauteil and passed to the
 * factory, which builds one view model per group. Each view model that yields a zeta value item
 * then becomes one ReportTeilstreckenBauteil row with count, label, details, zeta values and the
 * TeilstreckenNummer.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels
{
    public class HeizungsTeilstreckenBauteilReportModel
    {
        public HeizungsTeilstreckenBauteilReportModel(FluidTeilstrecke teilstrecke, HeizungsTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory)
        {
            var defaultBetriebsFall = teilstrecke.AuslegungsBetriebsFall;
            // Data for other operating cases never reaches the report.
            ITeilstreckenDatenDesBetriebsFalls teilstreckendaten = teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(defaultBetriebsFall);
            // A VerzweigungsSegment stays only if its segment data has an AnschlussSituation,
            // while other parts always pass. Grouping by HauptBauteil turns several parts of one
            // component into one view model, and groups the factory returns null for are dropped.
            var bauteilViewModels = teilstrecke.Einbauteile
                .Select(einbauteil => new
                {
                    einbauteil,
                    verzweigungsSegment = einbauteil as VerzweigungsSegment
                })
                .Where(d => d.verzweigungsSegment == null || teilstreckendaten.GetVerzweigungsSegmentDaten(d.verzweigungsSegment).AnschlussSituation != null)
                .Select(d => d.einbauteil)
                .ToArray()
                .GroupBy(e => e.HauptBauteil)
                .Select(einbauteileVonBauteil => teilstreckenBauteilViewModelFactory.TryCreate(einbauteileVonBauteil, teilstrecke, teilstreckendaten))
                .Where(bauteilViewModel => bauteilViewModel != null)
                .Cast<FluidTeilstreckenBauteilViewModel>().ToArray();

            // Rows without a zeta value item are skipped, and ToArray fixes the rows here, so
            // reading the property does not rerun CreateZetawertItem.
            TeilstreckenBauteile = bauteilViewModels
                .Select(teilstreckenBauteilViewModel => new { teilstreckenBauteilViewModel, bauteil = teilstreckenBauteilViewModel.RohrnetzBauteil })
                .Select(d => new { d, zetaWertItem = d.teilstreckenBauteilViewModel.CreateZetawertItem(teilstreckendaten) })
                .Where(d => d.zetaWertItem != null)
                .Select(d => new ReportTeilstreckenBauteil
                {
                    Anzahl = GetAnzahl(d.d.bauteil),
                    Bezeichnung = d.d.teilstreckenBauteilViewModel.BauteilBezeichnung,
                    Details = d.d.teilstreckenBauteilViewModel.BauteilDetails,
                    ZetaWert = d.zetaWertItem.Zetawert,
                    SummeZetaWert = d.zetaWertItem.SummeZetaWert,
                    TeilstreckenNummer = teilstrecke.Merkmale.TeilstreckenNummer
                }).ToArray();
        }

        public IEnumerable<ReportTeilstreckenBauteil> TeilstreckenBauteile { get; set; }

        /// <summary>
        /// A MultiZetaWertBauteil with BauteilAnzahl 3 gives 3, and any other component type counts
        /// as 1.
        /// </summary>
        private int GetAnzahl(IRohrnetzBauteil rohrnetzBauteil)
        {
            return (rohrnetzBauteil as MultiZetaWertBauteil)?.Merkmale.BauteilAnzahl ?? 1;
        }
    }
}
