/*
 * Signature for handlers that receive TeilstreckenPropertyGridEditedEventArgs after Teilstrecke
 * items are edited in a grid.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Teilstrecken
{
    public delegate void TeilstreckenPropertyGridEditedEventHandler(object sender, TeilstreckenPropertyGridEditedEventArgs args);
}
