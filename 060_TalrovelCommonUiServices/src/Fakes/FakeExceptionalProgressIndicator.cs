/*
 * No-op IExceptionalProgressIndicator: its properties only store values, and every method does
 * nothing.
 */
using System;
using Talrovel.Common.UiServices.Progress;

namespace Talrovel.Common.UiServices.Fakes
{
  public class FakeExceptionalProgressIndicator : IExceptionalProgressIndicator
  {
    public string Description { get; set; }
    public int ProgressMaximum { get; set; }
    public int ProgressValue { get; set; }

    public void StartWork(string description = "In Arbeit...", int progressMaximum = 0)
    {
      // nothing to do
    }

    public IDisposable Show(string description)
    {
      // A new disposable is returned each time, so callers can still wrap work in a using block.
      return new DummyDisposable();
    }

    /// <summary>
    /// Never null, so callers can attach or invoke it, and any events it receives are ignored.
    /// </summary>
    public EventHandler<ProgressEvent> ProgressEventHandler => DefaultHandler;

    private void DefaultHandler(object sender, ProgressEvent e)
    {
      // nothing to do
    }

    public void Dispose()
    {
      // nothing to do
    }

    private class DummyDisposable : IDisposable
    {
      public void Dispose()
      {
        // nothing to do
      }
    }

  }
}
