/*
 * Runs the given action synchronously and returns once it finishes.
 */
using System;

namespace Talrovel.Common.Services;

public static class PerformanceLogger
{
  public static void Log(string taskName, Action action, Func<string> resultFunc = null)
  {
    action();
  }
}
