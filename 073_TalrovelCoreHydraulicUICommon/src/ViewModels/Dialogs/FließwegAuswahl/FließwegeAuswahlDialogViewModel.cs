/*
 * Wraps a design result's flow paths for a selection dialog. It keeps the chosen paths and passes
 * each change of the selection to an optional CAD preview controller. The constructor turns the
 * preselected sequence numbers into a set and selects the flow paths whose numbers it holds. Every
 * assignment to the selection, that first one included, reaches the controller before the change
 * is announced. Without a controller, selecting and zooming change only the dialog's own state.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl
{
    /// <summary>
    /// The flow path selection dialog: the flow paths of a design, those with the given sequence numbers selected at
    /// the start; the selection is shown in the CAD preview when there is one.
    /// </summary>
    public class FließwegeAuswahlDialogViewModel : TalrovelDialogViewModel
    {
        private readonly IFließwegCadSelectionController _controller;
        private IEnumerable<ITeilstreckenFolge> _selectedFließwege;

        public FließwegeAuswahlDialogViewModel(IFließwegCadSelectionController controller,
                                               IAuslegungsErgebnis auslegungsErgebnis,
                                               IEnumerable<int> vorselektierteFließwege,
                                               TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
                                               IRaumRepository raumRepository)
        {
            _controller = controller;
            AuslegungsErgebnis = auslegungsErgebnis;
            TeilstreckenTabellenDependencies = teilstreckenTabellenDependencies;
            RaumRepository = raumRepository;

            var nummern = new HashSet<int>(vorselektierteFließwege ?? Enumerable.Empty<int>());
            // A null list selects nothing, and numbers with no matching flow path are dropped. For
            // example, numbers {2, 9} on paths 1 to 3 select only path 2.
            SelectedFließwege = auslegungsErgebnis.Fließwege.Where(f => nummern.Contains(f.LaufendeNummer)).ToArray();
        }

        public IAuslegungsErgebnis AuslegungsErgebnis { get; }

        public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies { get; }

        public IRaumRepository RaumRepository { get; }

        public IEnumerable<ITeilstreckenFolge> SelectedFließwege
        {
            get => _selectedFließwege;
            set
            {
                _selectedFließwege = value;
                // The controller sees the new selection before bindings are notified.
                _controller?.ShowFließwege(value);
                OnPropertyChanged(nameof(SelectedFließwege));
            }
        }

        public void ZoomExtents() => _controller?.ZoomExtents();
    }
}
