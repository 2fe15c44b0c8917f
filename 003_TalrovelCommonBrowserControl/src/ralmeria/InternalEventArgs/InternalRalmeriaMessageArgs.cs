/*
 * Common fields shared by every web message, with a generic helper that reads JSON into any
 * derived message type.
 */
using System;
using Newtonsoft.Json;

namespace Talrovel.Common.BrowserControl.ralmeria.InternalEventArgs
{
   internal class InternalRalmeriaMessageArgs
   {
      public string messageId { get; set; }
      public string contextId { get; set; }
      public int version { get; set; }
      public long date { get; set; }

      /// <summary>
      /// Returns null and hands out any exception thrown by Json.NET. It also returns null without
      /// an exception when the JSON is the literal null. Unknown JSON fields are ignored by
      /// default, which lets the base type read any message.
      /// </summary>
      public static TMessageArgs? TryReadFromString<TMessageArgs>(string jsonString,
         out Exception? conversionException) where TMessageArgs : InternalRalmeriaMessageArgs
      {
         conversionException = null;
         try
         {
            TMessageArgs? args = JsonConvert.DeserializeObject<TMessageArgs>(jsonString);
            return args;
         }
         catch (Exception ex)
         {
            conversionException = ex;
         }
         return null;
      }
   }
}
