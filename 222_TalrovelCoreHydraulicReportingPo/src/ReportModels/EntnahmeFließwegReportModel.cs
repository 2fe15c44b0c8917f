/*
 * Report model of one draw-off flow path, extending the path's result view model with report-only
 * members. Its section rows are wrapped into report models lazily, and each read of them reports
 * the path to the progress incrementer; the location numbers are exposed again under shorter
 * names.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    /// <summary>
    /// A draw-off (or flushing) flow path of the report: the flow-path table row with its section rows.
    /// </summary>
    public class EntnahmeFließwegReportModel : EntnahmeFließwegErgebnisViewModel
    {
        /// <summary>
        /// Receives this path's progress update on every read of EntnahmeTeilstrecken.
        /// </summary>
        private readonly ITrinkwasserReportProgressIncrementer _progressIncrementer;
        /// <summary>
        /// Filled on the first read of EntnahmeTeilstrecken and reused afterwards.
        /// </summary>
        private IEnumerable<EntnahmeTeilstreckenErgebnisReportModel> _entnahmeTeilstrecken;

        public EntnahmeFließwegReportModel(IEntnahmeFließweg fließweg, StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel stagnationsOptionen,
                                           TrinkwasserOptionen trinkwasserOptionen, TrinkwasserTeilstreckenBauteilViewModelFactory teilstreckenBauteilViewModelFactory,
                                           ITrinkwasserReportOptionenProvider optionenProvider, ITrinkwasserReportProgressIncrementer progressIncrementer,
                                           ICadImageHighlightService cadImageHighlightService, INormVolumenstromRepository normVolumenstromRepository,
                                           ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, IMaterialRepository materialRepository, int maxZulässigeAusstoßzeit,
                                           IRaumRepository raumRepository, IComponentRepository bauteilRepository)
            : base(fließweg, teilstreckenBauteilViewModelFactory, materialRepository, raumRepository)
        {
            _progressIncrementer = progressIncrementer;
            SetTeilstreckenErgebnisViewModels();
        }

        /// <summary>
        /// The section rows; reading them counts the path as done for the report's progress.
        /// </summary>
        public IEnumerable<EntnahmeTeilstreckenErgebnisReportModel> EntnahmeTeilstrecken
        {
            get
            {
                // Runs before the cache check, so progress is reported on every read, not only the
                // first; a caller that reads the rows twice reports the path twice.
                _progressIncrementer.SetzeProgressAufFließweg(Fließweg);
                // Every entry of TeilstreckenViewModels must be an
                // EntnahmeTeilstreckeErgebnisViewModel, otherwise Cast throws
                // InvalidCastException; the wrapped array is then kept for later reads.
                return _entnahmeTeilstrecken ??= TeilstreckenViewModels.Cast<EntnahmeTeilstreckeErgebnisViewModel>()
                                                                       .Select(t => new EntnahmeTeilstreckenErgebnisReportModel(t)).ToArray();
            }
        }

        /// <summary>
        /// Gebäude, Geschoss and Raum pass through the base-class numbers unchanged on each read.
        /// </summary>
        public string Gebäude => GebäudeNummer;

        public string Geschoss => GeschossNummer;

        public string Raum => RaumNummer;
    }
}
