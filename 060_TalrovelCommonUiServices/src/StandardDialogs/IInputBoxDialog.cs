/*
 * Prompts for a file name or a free string, and both methods take the same optional title, image,
 * default text and header.
 */
using System.Windows.Media;

namespace Talrovel.Common.UiServices.StandardDialogs
{
  public interface IInputBoxDialog
  {
    string GetFileName(string title = "Eingabe", ImageSource image = null, string defaultText = "", string inputTextBoxHeader = null);

    string GetString(string title = "Eingabe", ImageSource image = null, string defaultText = "", string inputTextBoxHeader = null);
  }
}
