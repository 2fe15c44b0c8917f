/*
 * Key message adding a key field to the common ones.
 */
using Newtonsoft.Json;

namespace Talrovel.Common.BrowserControl.ralmeria.InternalEventArgs
{
   internal class InternalRalmeriaKeyEventEventArgs : InternalRalmeriaMessageArgs
   {
      public string key { get; set; }
   }
}
