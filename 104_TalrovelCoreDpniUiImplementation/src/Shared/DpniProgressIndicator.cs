using System;
using System.Windows;
using Talrovel.Common.Services.Contracts.Progress;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.ProgressDlg;
using Talrovel.Core.Dpni.Implementation.Shared;
using IProgress = Talrovel.Common.UiServices.ProgressDlg.Progress;
using IProgressVisualizer = Talrovel.Common.UiServices.Progress.IProgressVisualizer;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
	/// <summary>
	/// Indikator mit dessen Hilfe ein Fortschrittsdialog angezeigt werden kann.
	/// </summary>
	public class DpniProgressIndicator: IDpniProgressIndicator, IProgressVisualizer, IDisposable
	{
		/// <summary>
		/// Stays unchanged when neither the given window nor the main window exists, so a later
		/// call can only replace it, never clear it.
		/// </summary>
		private Window _owner;
		private IProgress _progress;

		public DpniProgressIndicator(Window owner = null)
		{
			SetOwner(owner);
		}
		
		/// <summary>
		/// Gibt den <see cref="EventHandler{ProgressEvent}"/> zurück.
		/// </summary>
		public EventHandler<ProgressEvent> ProgressEventHandler => DoProgress;

		public void Dispose()
		{
			TryClose();
		}

		/// <summary>
		/// Setzt das <see cref="Window"/> welches als übergeordnetes Fenster verwendet werden soll.
		/// Wenn kein <see cref="Window"/> übergeben wird, wird zum Anzeigen des Dialogs versucht das Main-Window der Anwendung zu verwenden.
		/// </summary>
		/// <param name="dialog">Übergeordnetes <see cref="Window"/>.</param>
		public void SetOwner(Window dialog)
		{
			// A null argument falls back to the application's main window; Application.Current
			// must already exist or this line throws.
			var windowToUse = dialog ?? Application.Current.MainWindow;
			if(windowToUse != null)
			{
				_owner = windowToUse;
			}
		}

		/// <summary>
		/// Öffnet den Fortschrittsdialog.
		/// </summary>
		/// <param name="description">Beschreibung welche im Fortschrittsdialog angezeigt werden soll.</param>
		/// <returns>Fortschrittsdialog welcher mittels using-Schlüsselwort aufgerufen und im gewünschten <see cref="Window"/> angezeigt wird.</returns>
		public IDisposable Show(string description)
		{
			// Only one dialog is open at a time; a second Show closes the first before opening the
			// new one.
			if(_progress != null)
			{
				TryClose();
			}

            // The owner is read now, so SetOwner after Show affects only the next dialog.
            _progress = new IProgress(description, _owner);
			return _progress;
		}

		/// <summary>
		/// Events arriving while no dialog is open are dropped and leave the cancel flag untouched.
		/// </summary>
		private void DoProgress(object sender, ProgressEvent e)
		{
			if(_progress != null)
			{
				var eventArgs = new ProgressEventArgs(e.ProgressMaximum, e.ProgressValue, e.Description);
				_progress.ProgressChanged(eventArgs);
                // The dialog's cancel state is written back into the event so the sender can stop
                // its work.
                e.IsCanceled = eventArgs.Cancel;
			}
		}

        /// <inheritdoc />
        public bool IsCancelled()
        {
            if (_progress == null)
            {
                return false;
            }

            // An empty update is sent only to read the cancel state of the open dialog.
            var eventArgs = new ProgressEventArgs();
            _progress.ProgressChanged(eventArgs);
            return eventArgs.Cancel;
        }

		/// <summary>
		/// Clearing the field makes repeated Dispose or Show calls a no-op on the closed dialog.
		/// </summary>
		private void TryClose()
		{
			if(_progress != null)
			{
				_progress.Dispose();
				_progress = null;
			}
		}
	}
}
