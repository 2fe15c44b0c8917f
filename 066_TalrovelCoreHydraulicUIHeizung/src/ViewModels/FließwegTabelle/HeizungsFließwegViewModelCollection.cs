/*
 * Wraps a set of heating flow-path view models as the table's collection. The sequence is stored
 * as given and exposed as segment-sequence view models.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle
{
    public class HeizungsFließwegViewModelCollection : IFließwegViewModelCollection
    {
        public IEnumerable<TeilstreckenFolgeViewModel> FließwegViewModels { get; }

        public HeizungsFließwegViewModelCollection(IEnumerable<HeizungsFließwegViewModel> viewModels)
        {
            FließwegViewModels = viewModels;
        }
    }
}
