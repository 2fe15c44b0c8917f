/*
 * Base for commands that show a preview control in an overlay viewer. ExecuteAsync disables the
 * application window and background tasks, then runs PrepareOverlayViewerAsync and the base
 * execution. ShowResults asks the subclass for a preview control, shows it, and re-enables the
 * window while background tasks stay disabled until the overlay closes. Dispose releases whatever
 * is still held. It runs on cancel, on any exception, when no preview control is created, and, by
 * default, when the viewer reports that this command's control closed.
 */
using System;
using System.Threading.Tasks;
using Talrovel.Studio.Engine.Contracts.UserInterface;
using Talrovel.Studio.Engine.Services.Application;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.CommandModel
{
    public abstract class OverlayViewerCommand : StudioCommand
    {
        private IDisposable _backgroundTasksDisabledBlock;
        private IDisposable _previewControl;
        private IDisposable _applicationWindowDisabledBlock;

        [Dependency]
        protected internal IOverlayViewer OverlayViewer { get; set; }

        [Dependency]
        protected internal IApplicationController ApplicationController { get; set; }        

        /// <summary>
        /// Both blocks are acquired before any awaited work, so the window and background tasks
        /// stay disabled during preparation. If anything throws, the catch releases what was
        /// acquired and rethrows.
        /// </summary>
        protected override async Task<bool> ExecuteAsync(object parameter)
        {
            try
            {
                _applicationWindowDisabledBlock = ApplicationController.CreateApplicationWindowDisabledBlock();
                _backgroundTasksDisabledBlock = ApplicationController.CreateBackgroundTasksDisabledBlock();                

                await PrepareOverlayViewerAsync();
                await base.ExecuteAsync(parameter);

                // When the command was canceled, the blocks are released here. Otherwise they stay
                // held after this method returns.
                if (Canceled)
                {
                    Dispose();
                }

                return true;
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        protected virtual Task<bool> PrepareOverlayViewerAsync()
        {
            return Task.Run(() => true);
        }

        public override void ExecuteNonInteractive()
        {            
        }

        public override void ShowResults()
        {
            try
            {
                _previewControl = CreatePreviewControl();

                if (_previewControl != null)
                {
                    OverlayViewer.OverlayClosed += _overlayViewer_OverlayClosed;
                    OverlayViewer.ShowOverlay(_previewControl);

                    // Erst jetzt für die Anzeige des Preview-Controls geht der mainThread wieder in einen DoEvents -Status, daher die AppDisabled-Steuerung
                    // erst jetzt intialisieren.                    
                    DisposeApplicationWindowDisabledBlock();
                }
                else
                {
                    Dispose();
                }
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        protected abstract IDisposable CreatePreviewControl();

        private void _overlayViewer_OverlayClosed(object sender, EventArgs e)
        {
            // OverlayClosed can be raised for other controls, so only the control this command
            // created triggers cleanup.
            if (sender == _previewControl)
            {
                OnOverlayClosed(_previewControl);
            }
        }

        protected virtual void OnOverlayClosed(IDisposable previewControl)
        {
            Dispose();
        }

        /// <summary>
        /// Each field is set to null after it is disposed, so repeated calls release nothing twice.
        /// The handler is unsubscribed before the control is disposed.
        /// </summary>
        protected void Dispose()
        {
            if (_previewControl != null)
            {
                OverlayViewer.OverlayClosed -= _overlayViewer_OverlayClosed;
                _previewControl.Dispose();
                _previewControl = null;
            }
            
            _backgroundTasksDisabledBlock?.Dispose();
            _backgroundTasksDisabledBlock = null;

            DisposeApplicationWindowDisabledBlock();
        }

        private void DisposeApplicationWindowDisabledBlock()
        {
            if (_applicationWindowDisabledBlock != null)
            {
                _applicationWindowDisabledBlock.Dispose();
                _applicationWindowDisabledBlock = null;
            }
        }
    }
}
