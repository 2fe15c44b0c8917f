/*
 * Adapts the studio input-box view model to IInputBox. Both public methods take the factory's
 * InputBox view model, set AskName, show it modally and return the entered text.
 */
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Studio.Engine.ViewModels.StandardDialogs;
using Microsoft.Practices.Unity;
using System.Windows.Media;

namespace Talrovel.Studio.Engine.ViewModels
{
  public class InputBoxFassade : IInputBox
  {
    StudioDialogFactory _StudioDialogs;

    public InputBoxFassade(StudioDialogFactory studioDialogs)
    {
      _StudioDialogs = studioDialogs;
    }

    public string GetString(string prompt = "Eingabe", string title = "Hinweis", ImageSource image = null, string defaultText = "")
    {
      InputBoxViewModel viewModel = _StudioDialogs.InputBox;

      // AskName false selects plain string entry; GetFileName sets it true.
      viewModel.AskName = false;

      return GetName(viewModel); ;
    }


    public string GetFileName(string prompt = "Eingabe", string title = "Hinweis", ImageSource image = null, string defaultText = "")
    {
      InputBoxViewModel viewModel = _StudioDialogs.InputBox;

      viewModel.AskName = true;

      return GetName(viewModel); ;
    }

    private string GetName(InputBoxViewModel viewModel)
    {
      _StudioDialogs.ShowModalDialog(viewModel);

      // Returning null on cancel lets callers tell a cancel apart from an empty entry, which comes
      // back as TextboxInput.
      if (viewModel.WasCanceled)
      {
        return null;
      }
      else
      {
        return viewModel.TextboxInput;
      }

    }
  }
}
