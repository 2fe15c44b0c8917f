/*
 * Double-click message carrying only the common message fields.
 */
using Newtonsoft.Json;

namespace Talrovel.Common.BrowserControl.ralmeria.InternalEventArgs
{
   internal class InternalRalmeriaDoubleClickEventArgs : InternalRalmeriaMessageArgs
   {
   }
}
