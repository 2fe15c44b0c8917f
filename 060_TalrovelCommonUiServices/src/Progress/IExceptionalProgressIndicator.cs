/*
 * Progress indicator with a value, a maximum and a description, a Show scope inherited from
 * IProgressVisualizer, and a handler that takes ProgressEvent updates. It is itself disposable.
 */
using System;

namespace Talrovel.Common.UiServices.Progress
{
  public interface IExceptionalProgressIndicator : IProgressVisualizer, IDisposable
  {
    int ProgressValue { get; set; }

    int ProgressMaximum { get; set; }

    void StartWork(string description = "In Arbeit...", int progressMaximum = 0);

    string Description { get; set; }

    EventHandler<ProgressEvent> ProgressEventHandler { get; }
  }
}
