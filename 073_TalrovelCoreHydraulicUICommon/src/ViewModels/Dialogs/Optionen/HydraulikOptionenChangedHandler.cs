/*
 * Delegate type for callbacks that receive a HydraulikOptionenChangedEvent and return nothing.
 */
using Talrovel.Core.Hydraulic.Services.Events;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public delegate void HydraulikOptionenChangedHandler(HydraulikOptionenChangedEvent evt);
}
