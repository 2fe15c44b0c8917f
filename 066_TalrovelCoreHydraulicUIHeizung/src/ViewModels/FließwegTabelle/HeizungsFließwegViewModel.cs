/*
 * Common base for heating flow-path view models. It passes the path data to the segment-sequence
 * base, stores an optional network number, and starts with an empty row array that derived classes
 * fill in SetTeilstreckenErgebnisViewModels.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    public abstract class HeizungsFließwegViewModel : HeizungsTeilstreckenFolgeViewModel
    {
        public abstract void SetTeilstreckenErgebnisViewModels();

        protected HeizungsFließwegViewModel(IEnumerable<FluidTeilstrecke> teilstrecken, Medium medium, string fließwegId, int laufendeNummer, DruckVerlust druckverlust, int? netzNummer, IRaumRepository raumRepository)
            : base(teilstrecken, medium, fließwegId, laufendeNummer, druckverlust, raumRepository: raumRepository)
        {
            NetzNummer = netzNummer;
            // A zero-length array keeps TeilstreckenViewModels non-null before any rows are built.
            TeilstreckenViewModels = new Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenTabelle.HeizungsTeilstreckeErgebnisViewModel[0];
        }

        public int? NetzNummer { get; }
    }
}
