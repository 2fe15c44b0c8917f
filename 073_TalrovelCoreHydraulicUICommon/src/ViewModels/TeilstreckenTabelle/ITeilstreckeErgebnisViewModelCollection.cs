/*
 * Exposes the TeilstreckeErgebnisViewModel instances as one read-only sequence.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle
{
  public interface ITeilstreckeErgebnisViewModelCollection
  {
    IEnumerable<TeilstreckeErgebnisViewModel> TeilstreckenViewModels { get; }
  }
}
