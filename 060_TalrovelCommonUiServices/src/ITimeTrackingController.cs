/*
 * Returns a disposable scope for time-tracking output, tied to the given log file name.
 */
using Talrovel.Common.UiServices.Progress;
using System;

namespace Talrovel.Common.UiServices
{
  public interface ITimeTrackingController
  {
    IDisposable CreateBlockToControlTimeTrackOutput(string logFileName);
  }
}
