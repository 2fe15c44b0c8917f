using System.Collections.Generic;
using System.Windows;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.TeilstreckenBauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PwcStrömungsteilerAnalyse
{
    /// <summary>
    /// A view model whose loss values (zeta values) are shown in a tooltip.
    /// </summary>
    public interface IZetaWertItemsViewModel
    {
        IEnumerable<ZetawertItem> Zetawerte { get; }

        Visibility ZetawertToolTipVisibility { get; }
    }
}
