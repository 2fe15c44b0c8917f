/*
 * Builds the rows for a pipe section's components that carry no pressure loss, one row for each
 * relevant component from the base class. Each row gets its count from the inherited counting
 * method. The total count is the sum of the row counts.
 */
using System.Collections.ObjectModel;
using System.Linq;

using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;


namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile
{
    public class TeilstreckenBauteileOhneDruckverlustViewModel : TeilstreckenBauteileViewModel
    {
        public TeilstreckenBauteileOhneDruckverlustViewModel(TeilstreckeErgebnisViewModel teilstreckeErgebnisViewModel) :
            base(teilstreckeErgebnisViewModel)
        {
            // A null result model gives an empty list, so AnzahlSummeEinbauteile is 0. The base
            // constructor has already run with the same null.
            if (teilstreckeErgebnisViewModel == null)
            {
                TeilstreckenBauteile = new ObservableCollection<TeilstreckenBauteileBauteilViewModel>();
                return;
            }
            var viewModelsRelevanterBauteile = GetViewModelsRelevanterBauteile(teilstreckeErgebnisViewModel);

            // ToArray builds all rows before the collection is filled, so the collection starts
            // complete.
            TeilstreckenBauteile = new ObservableCollection<TeilstreckenBauteileBauteilViewModel>(viewModelsRelevanterBauteile
                .Select(tbvm => new TeilstreckenBauteileBauteilViewModel
                {
                    Anzahl = GetAnzahl(tbvm.RohrnetzBauteil),
                    Bezeichnung = tbvm.BauteilBezeichnung,
                    Details = tbvm.BauteilDetails,
                    RohrnetzBauteil = tbvm.RohrnetzBauteil
                }).ToArray());
        }



        public ObservableCollection<TeilstreckenBauteileBauteilViewModel> TeilstreckenBauteile { get; }

        public override int AnzahlSummeEinbauteile => TeilstreckenBauteile.Sum(tsb => tsb.Anzahl);
    }
}
