/*
 * Sender-plus-args handler signature for TeilstreckenPropertyGridEditedEventArgs, mirroring the
 * Bauteile variant.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken
{
  public delegate void TeilstreckenPropertyGridEditedEventHandler(object sender, TeilstreckenPropertyGridEditedEventArgs args);
}
