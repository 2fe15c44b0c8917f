/*
 * Dialog view model for a text prompt. It holds a header, an image and the entered Result. Result
 * starts as the default text and is set to null on cancel, so a null Result tells the caller the
 * prompt was dismissed.
 */
using System.Windows.Media;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Ui.Wpf.ViewModels
{
  public class InputBoxViewModel : TalrovelDialogViewModel
  {
    private string _result;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="InputBoxViewModel"/>-Klasse.
    /// </summary>
    /// <param name="title">The title.</param>
    /// <param name="defaultText">The default text.</param>
    /// <param name="image">The image.</param>
    /// <param name="inputTextBoxHeader">Gibt den Header für die Eingabetextbox an.</param>
    public InputBoxViewModel(string title, string defaultText, ImageSource image, string inputTextBoxHeader = null)
    {
      // A null or empty title leaves HeaderText null.
      if (!string.IsNullOrEmpty(title))
        HeaderText = title;

      // A built-in keyboard image from the resources is used when no image is passed.
      image ??= ImageHelper.CreateBitmapImageFromResource(this, "/Images/keyboard_48.png");

      Image = image;
      // Result is preset so the prompt opens with the default text already entered.
      Result = defaultText;
      InputTextBoxHeader = inputTextBoxHeader;
    }

    /// <summary>
    /// Gets the inputbox text.
    /// </summary>
    /// <value>The inputbox text.</value>
    public string HeaderText { get; }

    /// <summary>
    /// Gets the image.
    /// </summary>
    /// <value>The image.</value>
    public ImageSource Image { get; }

    /// <summary>
    /// Gets or sets the input text box header.
    /// </summary>
    public string InputTextBoxHeader { get; set; }

    /// <summary>
    /// Gets or sets the result.
    /// </summary>
    /// <value>The result.</value>
    public string Result
    {
      get => _result;
      set
      {
        _result = value;
        OnPropertyChanged(nameof(Result));
      }
    }

    /// <inheritdoc />
    protected override void Cancel()
    {
      // Cleared before base.Cancel closes the dialog, so callers reading Result afterwards see
      // null; the clearing happens even if CanCancel would stop the close.
      Result = null;
      base.Cancel();
    }
  }
}
