/*
 * Message box view model. Visibility flags decide which of the OK, cancel, yes and no buttons the
 * view shows. Each button stores a TalrovelMessageBoxResult in this class's own DialogResult
 * property and then calls CloseAction. CopyContent puts a plain-text version of the header, the
 * message and the visible button captions on the clipboard, and strips tags first when the message
 * is an HTML document.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using Talrovel.Ui.Wpf.Properties;

namespace Talrovel.Ui.Wpf.ViewModels
{
  public class MessageBoxViewModel : TalrovelDialogViewModel
  {
    /// <summary>
    /// Gets or sets the image.
    /// </summary>
    /// <value>The image.</value>
    public ImageSource Image { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [is ok button visible].
    /// </summary>
    /// <value><c>true</c> if [is ok button visible]; otherwise, <c>false</c>.</value>
    public bool IsOkButtonVisible { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [is cancel button visible].
    /// </summary>
    /// <value><c>true</c> if [is cancel button visible]; otherwise, <c>false</c>.</value>
    public bool IsCancelButtonVisible { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [is yes button visible].
    /// </summary>
    /// <value><c>true</c>if [is yes button visible]; otherwise, <c>false</c>.</value>
    public bool IsYesButtonVisible { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether [is no button visible].
    /// </summary>
    /// <value><c>true</c> if [is no button visible]; otherwise, <c>false</c>.</value>
    public bool IsNoButtonVisible { get; set; }

    /// <summary>
    /// Gets the header text.
    /// </summary>
    /// <value>The header text.</value>
    public string HeaderText { get; set; }

    /// <summary>
    /// Gets the message box text.
    /// </summary>
    /// <value>The message box text.</value>
    public string MessageBoxText { get; set; }

    /// <summary>
    /// Gets a value indicating whether this instance is html text.
    /// </summary>
    /// <value><c>true</c> if this instance is html text; otherwise, <c>false</c>.</value>
    public bool IsHtmlText => MessageBoxText.StartsWith("<!DOCTYPE html>", System.StringComparison.InvariantCultureIgnoreCase);

    /// <summary>
    /// Gets or sets the yes command.
    /// </summary>
    /// <value>The yes command.</value>
    public ICommand YesCommand { get; set; }

    /// <summary>
    /// Gets or sets the no command.
    /// </summary>
    /// <value>The no command.</value>
    public ICommand NoCommand { get; set; }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="MessageBoxViewModel"/>-Klasse.
    /// </summary>
    public MessageBoxViewModel()
    {
      // Yes and no get no can-execute check, unlike OK and cancel.
      YesCommand = new DelegateCommand(OnYes);
      NoCommand = new DelegateCommand(OnNo);
    }

    /// <summary>
    /// Gets or sets the dialog result.
    /// </summary>
    /// <value>The dialog result.</value>
    public TalrovelMessageBoxResult DialogResult { get; set; }

    /// <inheritdoc />
    protected override void Ok()
    {
      // This sets the TalrovelMessageBoxResult property declared here; the base bool? DialogResult,
      // read through a TalrovelDialogViewModel reference, keeps its initial false.
      DialogResult = TalrovelMessageBoxResult.OK;
      CloseAction();
    }

    /// <inheritdoc />
    protected override bool CanOk()
    {
      // OK is enabled only while the OK button is shown and validation passes.
      return IsOkButtonVisible && base.CanOk();
    }

    /// <inheritdoc />
    protected override void Cancel()
    {
      // Unlike the base Cancel, this does not check CanCancel again, so a direct call always
      // closes.
      DialogResult = TalrovelMessageBoxResult.Cancel;
      CloseAction();
    }

    /// <inheritdoc />
    public override bool CanCancel()
    {
      // When yes or no is shown without a cancel button, cancelling is blocked and the user must
      // pick an answer. For example, yes plus no gives false, while OK alone gives true.
      if (!IsCancelButtonVisible && (IsYesButtonVisible || IsNoButtonVisible))
      {
        return false;
      }

      return base.CanCancel();
    }

    /// <summary>
    /// Klick Yes
    /// </summary>
    protected virtual void OnYes()
    {
      DialogResult = TalrovelMessageBoxResult.Yes;
      CloseAction();
    }

    /// <summary>
    /// Klick No
    /// </summary>
    protected virtual void OnNo()
    {
      DialogResult = TalrovelMessageBoxResult.No;
      CloseAction();
    }

    /// <inheritdoc />
    protected override void CopyContent()
    {
      // Captions are added in the order yes, no, OK, cancel, each followed by three spaces. With
      // yes and no visible, the result is the yes caption, three spaces, the no caption and three
      // more spaces.
      var buttons = string.Empty;

      if (IsYesButtonVisible)
      {
        buttons += Resources.YesButtonText + "   ";
      }

      if (IsNoButtonVisible)
      {
        buttons += Resources.NoButtonText + "   ";
      }

      if (IsOkButtonVisible)
      {
        buttons += Resources.OkButtonText + "   ";
      }

      if (IsCancelButtonVisible)
      {
        buttons += Resources.CancelButtonText + "   ";
      }

      // IsHtmlText checks, ignoring case, whether the text starts with an HTML doctype; a null
      // MessageBoxText throws there.
      var messageBoxText = IsHtmlText 
        ? StripHtmlTags(MessageBoxText)
        : MessageBoxText;

      // Lines of 27 dashes frame the header, the message and the buttons; lines are separated by
      // \n, not Environment.NewLine.
      var contentToCopy = $"{new string('-', 27)}\n{HeaderText}\n{new string('-', 27)}\n{messageBoxText}\n{new string('-', 27)}\n{buttons}\n{new string('-', 27)}\n";

      // Clipboard.SetText needs an STA thread, such as the WPF interface thread.
      Clipboard.SetText(contentToCopy);
    }

    /// <summary>
    /// Reduces an HTML document to rough plain text: drops everything before the body tag, turns a
    /// few closing tags into line breaks, then removes all remaining tags.
    /// </summary>
    private string StripHtmlTags(string text)
    {
      // Anfang des body-Tags suchen
      var result = text;
      // The search ignores case and uses the current culture's comparison rules.
      var bodyStart = result.IndexOf("<body", StringComparison.CurrentCultureIgnoreCase);

      // Head and title text before the body tag are dropped; at index 0 there is nothing to drop.
      if (bodyStart > 0)
      {
        // Alles bis zum body-Tag entfernen
        result = result.Substring(bodyStart);
      }

      // Line breaks are inserted before the tags are stripped so paragraph, list and break
      // boundaries survive. Only these exact lowercase forms match; <br> or <br /> do not.
      result = result.Replace("<br/>", "\n");
      result = result.Replace("</p>", "\n");
      result = result.Replace("</li>", "\n");

      // The lazy match removes each tag up to the nearest closing angle bracket, so "<b>Hi</b>"
      // becomes "Hi"; entities such as &amp; stay undecoded.
      result = Regex.Replace(result, "<(.|)*?>", string.Empty, RegexOptions.Singleline);

      return result;
    }
  }
}
