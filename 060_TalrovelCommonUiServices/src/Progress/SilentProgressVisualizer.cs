/*
 * The default progress visualizer of view models whose code-behind sets no other: it shows nothing.
 */
using System;

namespace Talrovel.Common.UiServices.Progress
{
  public class SilentProgressVisualizer : IProgressVisualizer
  {
    public IDisposable Show(string description)
    {
      return new SilentScope();
    }

    private class SilentScope : IDisposable
    {
      public void Dispose()
      {
      }
    }
  }
}
