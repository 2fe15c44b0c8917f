using System.Windows.Media;

namespace Talrovel.Common.UiServices.StandardDialogs
{
  /// <summary>
  /// Asks the user for a text or a file name; null when the user cancels.
  /// </summary>
  public interface IInputBox
  {
    string GetString(string prompt = "Eingabe", string title = "Hinweis", ImageSource image = null, string defaultText = "");

    string GetFileName(string prompt = "Eingabe", string title = "Hinweis", ImageSource image = null, string defaultText = "");
  }
}
