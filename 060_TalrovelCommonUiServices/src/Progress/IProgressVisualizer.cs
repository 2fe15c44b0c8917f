/*
 * Show returns an IDisposable, so a progress display can be scoped with a using block.
 */
using System;

namespace Talrovel.Common.UiServices.Progress
{
  public interface IProgressVisualizer
  {
    IDisposable Show(string description);
  }
}
