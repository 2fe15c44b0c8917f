using System;

namespace Talrovel.Common.BrowserControl.Models
{
   /// <summary>
   /// A message the page posted to the host; the text is read on demand, as WebView2 reads it.
   /// </summary>
   public class WebMessageReceivedEventArgs : EventArgs
   {
      public WebMessageReceivedEventArgs(string source, string webMessageAsJson, Func<string> tryGetWebMessageAsString)
      {
         Source = source;
         WebMessageAsJson = webMessageAsJson;
         TryGetWebMessageAsString = tryGetWebMessageAsString;
      }

      public string Source { get; }

      public string WebMessageAsJson { get; }

      public Func<string> TryGetWebMessageAsString { get; }
   }
}
