/*
 * Turns the installed parts of one pipe section into report rows for one operating case. Branch
 * segments are dropped unless their segment data has a connection situation. The remaining parts
 * are grouped by main component, and the view-model factory is asked for one view model per group.
 * Each view model that yields a zeta-value item becomes one ReportTeilstreckenBauteil. That row
 * carries the count, the zeta values, the section's running number and, when the report options
 * ask for it, a characteristic-curve bitmap.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using Talrovel.Ui.Wpf.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class TeilstreckenBauteilReportModel
    {
        /// <summary>
        /// Read each time a curve is requested, so the "ApparateKennlinien" option is checked per
        /// component.
        /// </summary>
        private readonly ITrinkwasserReportOptionenProvider _optionenProvider;
        /// <summary>
        /// Handed unchanged to KennlinienBitmapFactory when a characteristic-curve image is
        /// rendered.
        /// </summary>
        private readonly IKennlinienDependencies _kennlinienDependencies;

        public TeilstreckenBauteilReportModel(EntnahmeTeilstreckenErgebnisReportModel teilstreckenErgebnisReportModel,
            TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
            ITrinkwasserReportOptionenProvider optionenProvider, IKennlinienDependencies kennlinienDependencies)
        {
            _optionenProvider = optionenProvider;
            _kennlinienDependencies = kennlinienDependencies;
            // The same operating-case data is used for the segment filter, the view-model factory,
            // the zeta-value items and the operating case of the curve.
            var teilstreckenDaten = teilstreckenErgebnisReportModel.TeilstreckenDatenDesBetriebsFalls;
            // Non-branch parts always pass the filter, while a branch segment passes only if its
            // AnschlussSituation has a value. Every remaining part must be a RohrnetzBauteil for
            // the grouping cast, and every created view model must be a
            // FluidTeilstreckenBauteilViewModel for Cast. Groups for which TryCreate returns null
            // are skipped.
            var fluidTeilstreckenBauteilViewModels = teilstreckenErgebnisReportModel.Teilstrecke.Einbauteile
                .Select(einbauteil => new {einbauteil, verzweigungsSegment = einbauteil as VerzweigungsSegment})
                .Where(a => a.verzweigungsSegment == null ||
                            teilstreckenDaten.GetVerzweigungsSegmentDaten(a.verzweigungsSegment)
                                .AnschlussSituation.HasValue)
                .Select(a => a.einbauteil)
                .ToArray()
                .GroupBy(e => ((RohrnetzBauteil) e).HauptBauteil)
                .Select(einbauteileVonBauteil => teilstreckenBauteilViewModelFactory
                    .TryCreate(einbauteileVonBauteil, teilstreckenErgebnisReportModel.Teilstrecke, teilstreckenDaten))
                .Where(bauteilViewModel => bauteilViewModel != null)
                .Cast<FluidTeilstreckenBauteilViewModel>()
                .ToArray();

            // This query is not materialised, so zeta items, counts and curve bitmaps are
            // recomputed on every enumeration of TeilstreckenBauteile. View models whose
            // CreateZetawertItem returns null produce no row.
            TeilstreckenBauteile = fluidTeilstreckenBauteilViewModels
                .Select(teilstreckenBauteilViewModel => new
                    {teilstreckenBauteilViewModel, bauteil = teilstreckenBauteilViewModel.RohrnetzBauteil})
                .Select(a => new
                {
                    a.teilstreckenBauteilViewModel,
                    a.bauteil,
                    zetaWertItem = a.teilstreckenBauteilViewModel.CreateZetawertItem(teilstreckenDaten)
                })
                .Where(a => a.zetaWertItem != null)
                .Select(a => new ReportTeilstreckenBauteil
                {
                    Anzahl = GetAnzahl(a.bauteil),
                    Bezeichnung = a.teilstreckenBauteilViewModel.BauteilBezeichnung,
                    Details = a.teilstreckenBauteilViewModel.BauteilDetails,
                    ZetaWert = a.zetaWertItem.Zetawert,
                    SummeZetaWert = a.zetaWertItem.SummeZetaWert,
                    TeilstreckenNummer = teilstreckenErgebnisReportModel.LaufendeNummer,
                    Kennlinie = GenerateDruckverlustKennlinienDiagramm(a.bauteil, teilstreckenErgebnisReportModel.Teilstrecke, teilstreckenDaten.BetriebsFall)
                });
        }

        public IEnumerable<ReportTeilstreckenBauteil> TeilstreckenBauteile { get; set; }

        /// <summary>
        /// A MultiZetaWertBauteil reports its own BauteilAnzahl. For example, a fitting declared
        /// with a count of 3 yields Anzahl 3. Every other component counts as 1.
        /// </summary>
        private int GetAnzahl(IRohrnetzBauteil rohrnetzBauteil)
        {
            if (rohrnetzBauteil is MultiZetaWertBauteil mzb)
                return mzb.Merkmale.BauteilAnzahl;
            return 1;
        }

        /// <summary>
        /// Returns null when the option is unchecked or the component is none of the three
        /// supported types. Otherwise it renders the curve at 780 by 390 pixels through a
        /// LazyChartImage and reads its Bitmap directly.
        /// </summary>
        private Bitmap GenerateDruckverlustKennlinienDiagramm(IRohrnetzBauteil rohrnetzBauteil, Teilstrecke ausgelegteTeilstrecke, BetriebsFall betriebsFall)
        {            
            const int width = 780;
            const int height = 390;

            if(!_optionenProvider.Optionen.IsVariableChecked("Teilstrecken", "ApparateKennlinien"))
                return null;

            if (rohrnetzBauteil is IApparateDruckverlust ||
                rohrnetzBauteil is StatischesRegulierVentil ||
                rohrnetzBauteil is AutomatischesRegulierVentil)
                return new LazyChartImage(() => KennlinienBitmapFactory.Create(_kennlinienDependencies, rohrnetzBauteil, ausgelegteTeilstrecke, betriebsFall, width, height, true, true, null, null, null, true)).Bitmap;
            return null;
        }
    }

    /// <summary>
    /// One flat row of the component table, filled entirely by the projection in the
    /// TeilstreckenBauteilReportModel constructor.
    /// </summary>
    public class ReportTeilstreckenBauteil
    {
        public int TeilstreckenNummer { get; set; }
        public int Anzahl { get; set; }
        public string Bezeichnung { get; set; }
        public string Details { get; set; }
        public double ZetaWert { get; set; }
        public double SummeZetaWert { get; set; }
        /// <summary>
        /// Null when no curve was requested or the component type has no curve.
        /// </summary>
        public Bitmap Kennlinie { get; set; }
    }
}
