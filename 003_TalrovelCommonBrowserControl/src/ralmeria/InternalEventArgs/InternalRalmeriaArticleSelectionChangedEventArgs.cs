/*
 * Internal shape of an article selection message, read from the JSON fields of the same names.
 */
using Newtonsoft.Json;

namespace Talrovel.Common.BrowserControl.ralmeria.InternalEventArgs
{
   internal class InternalRalmeriaArticleSelectionChangedEventArgs : InternalRalmeriaMessageArgs
   {
      public string manufacturerId { get; set; }
      public string articleNumber { get; set; }
      public string assortmentId  { get; set; }
      public string locale { get; set; }
   }
}
