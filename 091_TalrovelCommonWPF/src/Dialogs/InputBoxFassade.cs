/*
 * Asks the user for a line of text or a file name in a modal input box and returns it, or null
 * when the dialog is not confirmed. Each call gives the dialog a fresh view model.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.WPF.Dialogs
{
  /// <summary>
  /// Fragt Text oder einen Dateinamen mit der InputBoxDialog ab; null, wenn der Benutzer abbricht.
  /// </summary>
  public class InputBoxFassade : IInputBoxDialog
  {
    private readonly Func<InputBoxDialog> _dialogFactory;

    public InputBoxFassade(Func<InputBoxDialog> dialogFactory)
    {
      _dialogFactory = dialogFactory;
    }

    public static InputBoxFassade Create()
    {
      // The factory makes a new window for each call, because a closed WPF window cannot be shown
      // again.
      return new InputBoxFassade(() => new InputBoxDialog());
    }

    public string GetFileName(string title = "Eingabe", ImageSource image = null, string defaultText = "", string inputTextBoxHeader = null)
    {
      return Show(new FileNameInputBoxViewModel(title, defaultText, image, inputTextBoxHeader));
    }

    public string GetString(string title = "Eingabe", ImageSource image = null, string defaultText = "", string inputTextBoxHeader = null)
    {
      return Show(new InputBoxViewModel(title, defaultText, image, inputTextBoxHeader));
    }

    private string Show(InputBoxViewModel viewModel)
    {
      var dialog = _dialogFactory();
      dialog.DataContext = viewModel;
      var owner = Application.Current?.MainWindow;
      // WPF rejects an owner that has never been shown and rejects the window itself, so the main
      // window becomes owner only when it is visible and distinct from the dialog.
      if (owner != null && owner.IsVisible && !ReferenceEquals(owner, dialog))
        dialog.Owner = owner;

      return dialog.ShowDialog() == true ? viewModel.Result : null;
    }
  }
}
