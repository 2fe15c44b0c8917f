using System;

namespace Talrovel.Common.UiServices.Progress
{
  /// <summary>
  /// State of a long-running work that is published to a progress indicator; the indicator sets
  /// IsCanceled when the user cancels, and the work checks it.
  /// </summary>
  public partial class ProgressEvent : EventArgs
  {
    public ProgressEvent()
    {
    }

    public ProgressEvent(string description, int progressMaximum = 0)
    {
      Description = description;
      ProgressMaximum = progressMaximum;
    }

    public ProgressEvent(string description, int progressValue, int progressMaximum)
      : this(description, progressMaximum)
    {
      ProgressValue = progressValue;
    }

    public string Description { get; set; }

    public int ProgressValue { get; set; }

    public int ProgressMaximum { get; set; }

    public bool IsCanceled { get; set; }
  }
}
