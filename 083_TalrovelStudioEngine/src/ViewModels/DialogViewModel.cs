/*
 * Holds the bindable state of a dialog (title, description, image, visibility and a result) and a
 * list of buttons built from a DialogButton choice. Each button's RelayCommand calls a virtual
 * click method. Every click method passes through the private CloseDialog, which sets
 * DialogResult, then ResultButton, then raises DialogClosing. The change-checked setters notify
 * only when the value differs. DialogResult and Visibility also raise their own events before the
 * property-change notification. Subclasses change button behaviour by overriding the virtual click
 * and can-execute methods.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Runtime.Serialization;
using Talrovel.Common.UiServices;
using System.Xml.Serialization;
using System.Windows;

namespace Talrovel.Studio.Engine.ViewModels
{
  [Serializable]
  [DataContract()]
  public class DialogViewModel : ViewModelBase
  {
    #region fields
    /// <summary>
    /// A null value means no result; the cancel and close paths store null.
    /// </summary>
    private Nullable<bool> _dialogResult;
    private string _description;
    System.Windows.Media.ImageSource _Image;
    private string _title;
    Visibility _visibility;
    #endregion

    #region properties

    [XmlIgnore]
    public bool AutoRollbackOnCancel
    {
      get;
      set;
    }

    /// <summary>
    /// The constructor fills this list once, in the order the buttons are added.
    /// </summary>
    [XmlIgnore]
    public ObservableCollection<DialogViewModel.Button> Buttons
    {
      get;
      set;
    }

    [XmlIgnore]    
    public string Description
    {
      get { return _description; }
      set
      {
        if (value != _description)
        {
          _description = value;
          OnPropertyChanged();
        }
      }
    }

    [XmlIgnore]    
    public Nullable<bool> DialogResult
    {
      get { return _dialogResult; }
      set
      {
        // Nullable comparison treats null and false as different, so going from null to false
        // still raises both notifications.
        if (value != _dialogResult)
        {
          _dialogResult = value;
          // DialogResultChanged fires before PropertyChanged, so its handlers see the new value
          // but run before bound views are told.
          if (DialogResultChanged != null)
          {
            DialogResultChanged(this, EventArgs.Empty);
          }
          OnPropertyChanged();
        }
      }
    }

    [XmlIgnore]    
    public System.Windows.Media.ImageSource Image
    {
      get { return _Image; }
      set
      {
        if (value != _Image)
        {
          _Image = value;

          OnPropertyChanged();
        }
      }
    }

    /// <summary>True while the dialog only shows a message (its Description).</summary>
    [XmlIgnore]
    public bool IsMessageBox { get; set; }

    [XmlIgnore]    
    public ResultButton ResultButton
    {
      get;
      set;
    }

    [XmlIgnore]    
    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        if (value != _title)
        {
          _title = value;

          OnPropertyChanged();
        }
      }
    }

    [XmlIgnore]    
    public Visibility Visibility
    {
      get { return _visibility; }
      set
      {
        if (value != _visibility)
        {
          _visibility = value;
          // The same order as DialogResult: IsVisibleChanged runs first, then PropertyChanged.
          if (IsVisibleChanged != null)
          {
            IsVisibleChanged(this, EventArgs.Empty);
          }
          OnPropertyChanged();
        }
      }
    }
    #endregion

    #region events
    public event EventHandler DialogClosing;
    public event EventHandler DialogResultChanged;
    public event EventHandler IsVisibleChanged;
    #endregion

    #region constructors
    /// <summary>
    /// Gives a dialog with null title and description and the default OK and Cancel buttons.
    /// </summary>
    public DialogViewModel() : this(null, null)
    {
    }

    public DialogViewModel(string title, string description, DialogButton visibleButtons = DialogButton.OkCancel)
    {
      Title = title;
      Description = description;
      Buttons = new ObservableCollection<Button>();

      // A value outside these four cases leaves Buttons empty.
      switch (visibleButtons)
      {
        case DialogButton.Ok:
          // OK and Yes are marked as default, and Cancel as the cancel button; No is neither.
          AddButton("OK", new RelayCommand(OkButtonClick, OkButtonCanExecute), true, false);
          break;

        case DialogButton.OkCancel:
          AddButton("OK", new RelayCommand(OkButtonClick, OkButtonCanExecute), true, false);
          AddButton("Cancel", new RelayCommand(CancelButtonClick, CancelButtonCanExecute), false, true);
          break;

        case DialogButton.YesNoCancel:
          AddButton("Yes", new RelayCommand(YesButtonClick, YesButtonCanExecute), true, false);
          AddButton("No", new RelayCommand(NoButtonClick, NoButtonCanExecute), false, false);
          AddButton("Cancel", new RelayCommand(CancelButtonClick, CancelButtonCanExecute), false, true);
          break;

        case DialogButton.YesNo:
          AddButton("Yes", new RelayCommand(YesButtonClick, YesButtonCanExecute), true, false);
          AddButton("No", new RelayCommand(NoButtonClick, NoButtonCanExecute), false, false);
          break;
      }

    }
    #endregion

    #region protected methods
    /// <summary>
    /// Appends to Buttons, so the order of calls is the order in the collection.
    /// </summary>
    protected void AddButton(string buttonText, ICommand command, bool isDefault = false, bool isCancel = false)
    {
      Buttons.Add(new Button { Text = buttonText, Command = command, IsDefault = isDefault, IsCancel = isCancel });
    }

    protected virtual bool CancelButtonCanExecute()
    {
      return true;
    }

    protected virtual void CancelButtonClick()
    {
      // Cancel ends with a null DialogResult and ResultButton.Cancel.
      CloseDialog(null, ResultButton.Cancel);
    }

    /// <summary>
    /// Only raises DialogClosing; actually closing a view is left to whoever subscribes.
    /// </summary>
    protected virtual void Close()
    {
      if (DialogClosing != null)
      {
        DialogClosing(this, EventArgs.Empty);
      }
    }

    protected virtual bool CloseButtonCanExecute()
    {
      return true;
    }

    protected virtual void CloseButtonClick()
    {
      // Reports the same outcome as the Cancel button: a null result and ResultButton.Cancel.
      CloseDialog(null, ResultButton.Cancel);
    }

    /// <summary>Closes the dialog from outside, as its close button does.</summary>
    public void CloseDialog()
    {
      // Differs from the close button only in recording ResultButton.Close instead of Cancel.
      CloseDialog(null, ResultButton.Close);
    }

    /// <summary>
    /// DialogResult is assigned before ResultButton, so DialogResultChanged handlers still see the
    /// previous ResultButton. If dialogResult equals the current value, no result events fire, but
    /// DialogClosing is still raised.
    /// </summary>
    private void CloseDialog(Nullable<bool> dialogResult, ResultButton clickedButton)
    {
      DialogResult = dialogResult;
      ResultButton = clickedButton;
      Close();
    }

    protected virtual bool NoButtonCanExecute()
    {
      return true;
    }

    protected virtual void NoButtonClick()
    {
      // No yields false, while OK and Yes yield true.
      CloseDialog(false, ResultButton.No);
    }

    protected virtual bool OkButtonCanExecute()
    {
      return true;
    }

    protected virtual void OkButtonClick()
    {
      CloseDialog(true, ResultButton.OK);
    }

    /// <summary>
    /// IsVisibleChanged event for the dialog will be raised
    /// </summary>
    protected void OnIsVisibleChanged()
    {
      // Lets subclasses signal a visibility change without assigning Visibility.
      if (IsVisibleChanged != null)
      {
        IsVisibleChanged(this, EventArgs.Empty);
      }
    }

    protected virtual bool YesButtonCanExecute()
    {
      return true;
    }

    protected virtual void YesButtonClick()
    {
      CloseDialog(true, ResultButton.Yes);
    }
    #endregion

    #region embedded classes
    /// <summary>
    /// A plain holder that bindings use for a button's caption, command and default/cancel flags.
    /// </summary>
    public class Button
    {
      ICommand command;
      bool isCancel;
      bool isDefault;
      string text;

      public ICommand Command
      {
        get { return command; }
        set { command = value; }
      }

      public bool IsCancel
      {
        get { return isCancel; }
        set { isCancel = value; }
      }

      public bool IsDefault
      {
        get { return isDefault; }
        set { isDefault = value; }
      }

      public string Text
      {
        get { return text; }
        set { text = value; }
      }
    }
    #endregion
  }
}
