/*
 * Contract for a text log view that can be cleared and can take single lines or sequences of
 * lines, each optionally in a WPF Color.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace Talrovel.Common.UiServices.LogBox
{
  public interface ILogBox
  {
    void Clear();

    void WriteLines(IEnumerable<string> lines);

    void WriteLines(IEnumerable<string> lines, Color c);

    void WriteLine(string line);

    void WriteLine(string line, Color c);
  }
}
