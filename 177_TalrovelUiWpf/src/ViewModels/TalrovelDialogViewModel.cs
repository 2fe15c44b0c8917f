/*
 * Base view model for modal dialogs. Its OK, cancel and copy commands are bound from the view; OK
 * and cancel set DialogResult and then call CloseAction, which the view must assign before either
 * runs. OK is enabled only while all validation passes, and cancel is allowed by default.
 * Subclasses change behaviour by overriding Ok, Cancel, CanOk, CanCancel and CopyContent.
 */
using System;
using System.Windows.Input;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Ui.Wpf.ViewModels
{
  public class TalrovelDialogViewModel : ValidatableViewModel
  {
    /// <summary>
    /// Null, true or false; false from construction and after cancel, true after OK.
    /// </summary>
    private bool? _dialogResult;

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="TalrovelDialogViewModel"/>-Klasse.
    /// </summary>
    public TalrovelDialogViewModel()
    {
      // CanOk and CanCancel are passed to the commands as their can-execute checks.
      OkCommand = new DelegateCommand(Ok, CanOk);
      CancelCommand = new DelegateCommand(Cancel, CanCancel);
      CopyContentCommand = new DelegateCommand(CopyContent);
      // Starts false so a dialog closed without OK reads as not confirmed.
      DialogResult = false;
    }

    /// <summary>
    /// Gets or sets the close action.
    /// </summary>
    /// <value>The close action.</value>
    [System.ComponentModel.Browsable(false)]
    public Action CloseAction { get; set; }

    /// <summary>
    /// Gets or sets the ok command.
    /// </summary>
    /// <value>The ok command.</value>
    [System.ComponentModel.Browsable(false)]
    public ICommand OkCommand { get; set; }

    /// <summary>
    /// Gets or sets the cancel command.
    /// </summary>
    /// <value>The cancel command.</value>
    [System.ComponentModel.Browsable(false)]
    public ICommand CancelCommand { get; set; }

    /// <summary>
    /// Gets or sets the copy content command.
    /// </summary>
    /// <value>The copy content command.</value>
    [System.ComponentModel.Browsable(false)]
    public ICommand CopyContentCommand { get; set; }

    /// <summary>
    /// Die OK-Methode
    /// </summary>
    protected virtual void Ok()
    {
      DialogResult = true;
      // CloseAction must be assigned before this runs; invoking a null delegate throws here.
      CloseAction();
    }

    /// <summary>
    /// Die Cancel-Methode
    /// </summary>
    protected virtual void Cancel()
    {
      // Checked again here so a direct call does nothing when a subclass forbids cancelling.
      if (!CanCancel())
        return;

      DialogResult = false;
      CloseAction();
    }

    /// <summary>
    /// Legt fest ob der Dialog OK ausgeführt werden kann
    /// </summary>
    /// <returns>
    /// 	<c>true</c> OK kann ausgeführt werden; andernfalls, <c>false</c>.
    /// </returns>
    protected virtual bool CanOk()
    {
      // ValidateAllPropertiesAndIndexer returns null only when every attribute check and the
      // indexer report no error.
      return PropertyValidator.ValidateAllPropertiesAndIndexer() == null;
    }

    /// <summary>
    /// Determines whether [is valid can cancel].
    /// </summary>
    /// <returns>
    /// 	<c>true</c> Cancel kann ausgeführt werden; andernfalls, <c>false</c>.
    /// </returns>
    public virtual bool CanCancel()
    {
      return true;
    }

    /// <summary>
    /// Gets or sets the dialog result.
    /// </summary>
    /// <value>The dialog result.</value>
    [System.ComponentModel.Browsable(false)]
    public bool? DialogResult
    {
      get { return _dialogResult; }
      set
      {
        _dialogResult = value;
        // Notification is raised on every assignment, even if the value did not change.
        OnPropertyChanged(nameof(DialogResult));
      }
    }

    /// <summary>
    /// Kopiert den aktuellen Inhalt des UI-Elements in die Zwischenablage (sofern dies sinnvoll ist,
    /// ansonsten wird einfach nichts getan).
    /// </summary>
    protected virtual void CopyContent()
    {
      // do nothing...
    }
  }
}
