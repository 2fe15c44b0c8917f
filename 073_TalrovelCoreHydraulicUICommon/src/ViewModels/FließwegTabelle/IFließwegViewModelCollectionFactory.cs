/*
 * Builds Fließweg table view models from an IAuslegungsErgebnis plus
 * TeilstreckenTabellenDependencies, either as a whole collection, as the view model of one
 * ITeilstreckenFolge, or as result view models for a given set of Teilstrecken.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Rooms;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle
{
  public interface IFließwegViewModelCollectionFactory
  {
    IFließwegViewModelCollection TryCreateViewModelCollection(
      IAuslegungsErgebnis auslegungsErgebnis,
      TeilstreckenTabellenDependencies dependencies,
      IRaumRepository raumRepository
    );

    TeilstreckenFolgeViewModel TryCreateViewModel(
      ITeilstreckenFolge teilstreckenFolge,
      IAuslegungsErgebnis auslegungsErgebnis,
      TeilstreckenTabellenDependencies dependencies,
      IRaumRepository raumRepository);

    /// <summary>
    /// Takes the Teilstrecken explicitly instead of an ITeilstreckenFolge and, unlike the other two
    /// methods, needs no IRaumRepository.
    /// </summary>
    IEnumerable<TeilstreckeErgebnisViewModel> TryCreateViewModelsFürAlleinStehendeTeilstrecken(
      IAuslegungsErgebnis auslegungsErgebnis,
      IEnumerable<Teilstrecke> teilstrecken,
      TeilstreckenTabellenDependencies dependencies);
  }
}
