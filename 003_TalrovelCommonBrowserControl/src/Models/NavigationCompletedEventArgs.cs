using System;
using Microsoft.Web.WebView2.Core;

namespace Talrovel.Common.BrowserControl.Models
{
   /// <summary>
   /// Raised when the browser has finished a navigation; hides the WebView2 type from callers.
   /// </summary>
   public class NavigationCompletedEventArgs : EventArgs
   {
      public NavigationCompletedEventArgs(bool isSuccess)
      {
         IsSuccess = isSuccess;
      }

      public bool IsSuccess { get; }

      public static NavigationCompletedEventArgs FromCoreWebView2NavigationCompletedEventArgs(CoreWebView2NavigationCompletedEventArgs e)
      {
         return new NavigationCompletedEventArgs(e.IsSuccess);
      }
   }
}
