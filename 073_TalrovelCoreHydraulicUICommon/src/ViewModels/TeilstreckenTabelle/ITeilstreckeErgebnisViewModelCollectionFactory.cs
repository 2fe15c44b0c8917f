/*
 * Builds a Teilstrecken result collection from given Teilstrecken for one explicit BetriebsFall,
 * and derives a TeilstreckenBauteileViewModel from a single TeilstreckeErgebnisViewModel.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle
{
  public interface ITeilstreckeErgebnisViewModelCollectionFactory
  {
    ITeilstreckeErgebnisViewModelCollection TryCreateViewModelCollection(
      IEnumerable<Teilstrecke> teilstrecken,
      BetriebsFall betriebsFall,
      TeilstreckenTabellenDependencies dependencies);

    TeilstreckenBauteileViewModel CreateTeilstreckenBauteileViewModel(TeilstreckeErgebnisViewModel viewModel);
  }
}
