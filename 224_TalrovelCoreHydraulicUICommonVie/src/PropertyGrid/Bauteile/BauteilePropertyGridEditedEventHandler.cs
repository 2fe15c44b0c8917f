/*
 * Signature for handlers of component grid edits; the sender arrives as a plain object.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile
{
    public delegate void BauteilePropertyGridEditedEventHandler(object sender, BauteilePropertyGridEditedEventArgs args);
}
