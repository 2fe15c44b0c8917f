/*
 * Sending side of the Vorwandsystem notification, raising a VorwandsystemChangedHandler with the
 * id.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface IThrowsVorwandsystemChangedEvent
  {
    event VorwandsystemChangedHandler VorwandsystemChanged;
  }
}
