using System.Text.RegularExpressions;
using System.Windows.Media;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.WPF.Dialogs
{
  /// <summary>
  /// Die Eingabebox für Dateinamen: OK erst bei einem Namen ohne unzulässige Zeichen (\ / : * ? " &lt; &gt; |).
  /// </summary>
  public class FileNameInputBoxViewModel : InputBoxViewModel
  {
    public FileNameInputBoxViewModel(string title, string defaultText, ImageSource image, string inputTextBoxHeader = null)
      : base(title, defaultText, image, inputTextBoxHeader)
    {
    }

    protected override bool CanOk()
    {
      return Result != null && !Regex.Match(Result, @"[\\/:*?""<>|]").Success;
    }
  }
}
