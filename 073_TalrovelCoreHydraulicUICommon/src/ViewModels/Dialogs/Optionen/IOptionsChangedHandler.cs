/*
 * Groups the three option-change delegate types, so that one object supplies a handler for each of
 * these event kinds.
 */
using Talrovel.Core.Hydraulic.Services.Events;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public interface IOptionsChangedHandler
  {
    BauteilOderTeilstreckenPropertyChangedHandler BauteilOderTeilstreckenPropertyChangedHandler { get; }
    ErfassungsOptionenChangedHandler ErfassungsOptionenChangedHandler { get; }
    HydraulikOptionenChangedHandler HydraulikOptionenChangedHandler { get; }
  }
}
