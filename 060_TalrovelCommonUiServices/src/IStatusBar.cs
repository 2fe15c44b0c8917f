/*
 * Status bar contract with a progress range and value, an indeterminate flag, status text and a
 * way to reset it, info display, and scoped messages returned as IDisposable. It raises
 * PropertyChanged so views can bind to it.
 */
using System;
using System.ComponentModel;

namespace Talrovel.Common.UiServices
{
  public interface IStatusBar
  {
    bool IsIndeterminate { get; set; }

    int ProgressMax { get; set; }

    int ProgressMin { get; set; }

    int ProgressValue { get; set; }

    string StatusText { get; set; }

    void SetDefaultStatusText();

    void ShowInfo(string text, int intervall = 0);

    IDisposable CreateMessage(string message, bool showWaitCursor = true, bool withDoEvents = false);

    event PropertyChangedEventHandler PropertyChanged;
  }
}
