using System;

namespace Talrovel.Common.BrowserControl.Models
{
   /// <summary>
   /// Raised when the browser is ready, the first time or again after its process failed.
   /// </summary>
   public class BrowserInitializedEventArgs : EventArgs
   {
      public BrowserInitializedEventArgs(bool isRecreationAfterProcessFailed)
      {
         IsRecreationAfterProcessFailed = isRecreationAfterProcessFailed;
      }

      public bool IsRecreationAfterProcessFailed { get; }
   }
}
