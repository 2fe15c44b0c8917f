/*
 * Callback that carries a vorwandsystemId string and has the same signature as
 * OnVorwandsystemChanged.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public delegate void VorwandsystemChangedHandler(string vorwandsystemId);
}
