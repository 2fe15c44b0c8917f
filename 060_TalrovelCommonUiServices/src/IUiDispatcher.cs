/*
 * Wraps running an action through a UI dispatcher in a single Invoke(Action) method.
 */
using System;

namespace Talrovel.Common.UiServices
{
  public interface IUiDispatcher
  {
    void Invoke(Action action);
  }
}
