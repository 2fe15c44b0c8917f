/*
 * Exposes the TeilstreckenFolgeViewModel instances of a Fließweg table as one sequence.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle
{
  public interface IFließwegViewModelCollection
  {
    IEnumerable<TeilstreckenFolgeViewModel> FließwegViewModels { get; }
  }
}
