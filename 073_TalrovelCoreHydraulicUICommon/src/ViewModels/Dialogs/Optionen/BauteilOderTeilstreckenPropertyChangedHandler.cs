/*
 * Delegate type for callbacks that receive a BauteilOderTeilstreckenPropertyChangedEvent and
 * return nothing.
 */
using Talrovel.Core.Hydraulic.Services.Events;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
  public delegate void BauteilOderTeilstreckenPropertyChangedHandler(BauteilOderTeilstreckenPropertyChangedEvent evt);
}
