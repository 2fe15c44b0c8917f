using System;
using System.Runtime.Serialization;
using System.Windows.Input;

namespace Talrovel.Studio.Engine.ViewModels
{
  [DataContract()]
  public class TalrovelDialogViewModel : ViewModelBase
  {
    #region fields
    private Nullable<bool> _dialogResult;

    #endregion

    #region action
    Action closeAction;
    public Action CloseAction
    {
      get { return closeAction; }
      set { closeAction = value; }
    }
    #endregion

    #region commands
    ICommand okCommand;
    public ICommand OkCommand
    {
      get { return okCommand; }
      set { okCommand = value; }
    }

    ICommand cancelCommand;
    public ICommand CancelCommand
    {
      get { return cancelCommand; }
      set { cancelCommand = value; }
    }
    #endregion

    #region constructor
    public TalrovelDialogViewModel()
    {

    }
    #endregion

    #region overridables
    /// <summary>
    /// Gets whether the Ok button can be interactes with or not
    /// </summary>
    /// <returns>True, if the button can be executed else falses</returns>
    protected virtual bool CanOk()
    {
      return true;
    }

    /// <summary>
    /// Executes the selected cancel option and closes the dialog
    /// </summary>
    protected virtual void Cancel()
    {
    }

    /// <summary>
    /// Executes the selected ok option and closes the dialog
    /// </summary>
    protected virtual void Ok()
    {
    }
    #endregion

    #region properties

    public Nullable<bool> DialogResult
    {
      get { return _dialogResult; }
      set
      {
        if (value != _dialogResult)
        {
          _dialogResult = value;
          if (closeAction != null)
          {
            closeAction();
          }
        }
      }
    }
    #endregion
  }
}
