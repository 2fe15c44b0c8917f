using System;

namespace Talrovel.Common.UiServices.Progress
{
  /// <summary>
  /// Hands the progress of a long-running work on to whoever shows it; the receiver may set
  /// IsCanceled on the event, which the work checks after publishing.
  /// </summary>
  public class ProgressManager
  {
    public event EventHandler<ProgressEvent> Progress;

    public void PublishProgress(ProgressEvent progressEvent)
    {
      Progress?.Invoke(this, progressEvent);
    }
  }
}
