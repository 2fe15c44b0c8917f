/*
 * Receiving side of the Vorwandsystem notification; its method matches
 * VorwandsystemChangedHandler, so it can be subscribed directly.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface IHandlesVorwandsystemChangedEvent
  {
    void OnVorwandsystemChanged(string vorwandsystemId);
  }
}
