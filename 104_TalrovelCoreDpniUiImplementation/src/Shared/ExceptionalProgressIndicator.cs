using System;
using System.Windows;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  /// <summary>
  /// Wraps the progress dialog so that every progress update also checks for cancellation. Once the
  /// user cancels, each update throws OperationCanceledByUserException.
  /// </summary>
  public class ExceptionalProgressIndicator : IExceptionalProgressIndicator, IProgressVisualizer, IDisposable
  {
    #region Fields

    #region _progressEvent

    private readonly ProgressEvent _progressEvent = new ProgressEvent();

    #endregion _progressEvent

    #region _dpniProgressIndicator

    private readonly DpniProgressIndicator _dpniProgressIndicator;

    #endregion _dpniProgressIndicator

    #endregion Fields

    #region Constructors

    public ExceptionalProgressIndicator()
    {
      // The dialog starts out owned by the application's main window; Create or SetOwner can
      // replace that owner.
      _dpniProgressIndicator = new DpniProgressIndicator(Application.Current.MainWindow);
    }

    public static ExceptionalProgressIndicator Create(Window owner)
    {
      ExceptionalProgressIndicator exceptionalProgressIndicator = new ExceptionalProgressIndicator();
      if (owner != null)
      {
        exceptionalProgressIndicator._dpniProgressIndicator.SetOwner(owner);
      }

      return exceptionalProgressIndicator;
    }

    #endregion Constructors

    #region Methods

    #region Show

    /// <returns>Liefert den <see cref="IDisposable"/> zurück. Wenn dieser dispost wird, wird auch der ProgressIndikator geschlossen</returns>
    public IDisposable Show(string description)
    {
      return _dpniProgressIndicator.Show(description);
    }

    #endregion Show

    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    public void StartWork(string description = null, int progressMaximum = 0)
    {
      if (description == null)
        description = Resources.ProgressIndicator_working;
      _progressEvent.Description = description;
      // Each work step starts at 0 out of progressMaximum. The default of 0 gives no maximum for
      // the step. A cancel flag left over from earlier work is cleared, so new work can start
      // after an earlier run was cancelled.
      _progressEvent.IsCanceled = false;
      _progressEvent.ProgressValue = 0;
      _progressEvent.ProgressMaximum = progressMaximum;
      // The handler may set IsCanceled while it processes the event, so the flag is checked again
      // after the call.
      _dpniProgressIndicator.ProgressEventHandler(this, _progressEvent);
      if (_progressEvent.IsCanceled)
        throw new OperationCanceledByUserException();
    }

    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    public int ProgressValue
    {
      get => _progressEvent.ProgressValue;
      set
      {
        _progressEvent.ProgressValue = value;
        // Each setter pushes the whole event to the dialog and then checks whether the user
        // cancelled in the meantime.
        _dpniProgressIndicator.ProgressEventHandler(this, _progressEvent);
        if (_progressEvent.IsCanceled)
          throw new OperationCanceledByUserException();
      }
    }

    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    public int ProgressMaximum
    {
      get => _progressEvent.ProgressMaximum;
      set
      {
        _progressEvent.ProgressMaximum = value;
        _dpniProgressIndicator.ProgressEventHandler(this, _progressEvent);
        if (_progressEvent.IsCanceled)
          throw new OperationCanceledByUserException();
      }
    }

    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    public string Description
    {
      get => _progressEvent.Description;
      set
      {
        _progressEvent.Description = value;
        _dpniProgressIndicator.ProgressEventHandler(this, _progressEvent);
        if (_progressEvent.IsCanceled)
          throw new OperationCanceledByUserException();
      }
    }

    /// <summary>
    /// Wirft eine <see cref="OperationCanceledByUserException"/> wenn vom Anwender abgebrochen wurde
    /// </summary>
    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    public void ThrowExceptionIfCancelled()
    {
      _dpniProgressIndicator.ProgressEventHandler(this, _progressEvent);
      if (_progressEvent.IsCanceled)
        throw new OperationCanceledByUserException();
    }

    /// <see cref="EventHandler{Talrovel.Common.UiServices.Progress.ProgressEvent}" />
    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    public EventHandler<ProgressEvent> ProgressEventHandler => DoProgress;

    /// <exception cref="OperationCanceledByUserException">Abbruch durch Anwender</exception>
    private void DoProgress(object sender, ProgressEvent e)
    {
      _dpniProgressIndicator.ProgressEventHandler(sender, e);
      // This checks the caller's event object, not the internal _progressEvent.
      if (e.IsCanceled)
        throw new OperationCanceledByUserException();
    }

    #endregion Methods

    public void SetOwner(Window dialog)
    {
      _dpniProgressIndicator.SetOwner(dialog);
    }

    public void Dispose()
    {
      // Closes and releases the underlying dialog.
      _dpniProgressIndicator?.Dispose();
    }
  }
}
