/*
 * Produces the rows of the parts-list report from a filter view model that this class creates and
 * initializes in its constructor. CreateStückReportModels filters and accumulates the project
 * parts list and filters the manual list. It merges both through the editable project parts-list
 * manager, drops entries with a non-positive total and maps the rest to report rows.
 * CreateProTeilstreckeKumulierteStückReportModels returns the filtered list accumulated per
 * section. Both methods read the filter state at call time, so their results follow the current
 * selection.
 */
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.Partslist.Report.Factories;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Core.Material.Contracts;
using System.Linq;
using Talrovel.Core.Material.Model;
using Talrovel.Common.Partslist.Model;
using System.Collections.Generic;

namespace Talrovel.Core.Partslist.Report.Ui
{
    public class StückReportModelFactory : IStückReportModelFactory
    {
        private readonly PartsListFilterViewModel _filterViewModel;
        private readonly IMaterialRepository _materialRepository;
        private readonly EditierbareProjektStücklisteManager _editierbareProjektStücklisteManager;
        private readonly Stückliste _manuelleStückliste;
        private readonly bool _berücksichtigeMedium;

        /// <summary>
        /// Exposed so MaterialPrintService can wire filter changes to the report model and options.
        /// </summary>
        public PartsListFilterViewModel FilterViewModel => _filterViewModel;

        public StückReportModelFactory(IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, EditierbareProjektStücklisteManager editierbareProjektStücklisteManager, string activeDocumentNameWithoutPath, Stückliste projektStückliste, Stückliste manuelleStückliste, bool berücksichtigeMedium)
        {
            _materialRepository = materialRepository;
            _editierbareProjektStücklisteManager = editierbareProjektStücklisteManager;
            _manuelleStückliste = manuelleStückliste;
            _berücksichtigeMedium = berücksichtigeMedium;
            // The filter shares the manager's external price repository and material options.
            _filterViewModel = new PartsListFilterViewModel(manufacturerRepository, editierbareProjektStücklisteManager.ExternesPreisRepository, editierbareProjektStücklisteManager.MaterialOptions);
            _filterViewModel.Initialize(projektStückliste, _manuelleStückliste, activeDocumentNameWithoutPath);
        }

        public IEnumerable<GroupableStück> CreateStückReportModels()
        {
            // Materialized so later steps do not rerun the filtering and accumulation.
            var gefilterteUndKumulierteStückliste = _filterViewModel.ErzeugeGefilterteUndKumulierteStückliste(_berücksichtigeMedium).ToArray();
            var gefilterteManuelleStückliste = _filterViewModel.ErzeugeGefilterteManuelleStückliste(_manuelleStückliste);

            // Keeps only entries with AnzahlGesamt greater than zero; zero and negative totals are
            // left out.
            IEnumerable<StückViewModel> stücklistenEinträge = _editierbareProjektStücklisteManager.CreateGesamtStückliste<StückViewModel>(gefilterteUndKumulierteStückliste, gefilterteManuelleStückliste.Select(s => s.Stück), _materialRepository).Where(a => a.AnzahlGesamt > 0);

            // Deferred. Each enumeration of the result calls CreateStückReportModel again.
            return stücklistenEinträge.Select(stückViewModel => stückViewModel.CreateStückReportModel());
        }

        public IEnumerable<TeilstreckenBauteilReportModel> CreateProTeilstreckeKumulierteStückReportModels()
        {
            // Evaluated eagerly with ToArray, unlike CreateStückReportModels.
            return _filterViewModel.ErzeugeGefilterteUndNachTeilstreckenKumulierteStückliste(_berücksichtigeMedium, _materialRepository).ToArray();
        }
    }
}
