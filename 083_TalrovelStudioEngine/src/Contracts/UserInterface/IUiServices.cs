/*
 * Contract bundling the user interface services an engine component uses: warning and error
 * sounds, a disposable wait cursor, modal dialogs for view models, the message log and the status
 * bar.
 */
namespace Talrovel.Studio.Engine.Contracts.UserInterface
{
    #region Using Directives

    using System;
    using Talrovel.Studio.Engine.Services.MessageLogger;
    using Talrovel.Common.UiServices;
    using Talrovel.Studio.Engine.ViewModels;

    #endregion

    public interface IUiServices
    {
        void PlayWarningSound();
        void PlayErrorSound();
        IDisposable CreateWaitCursor();
        bool? ShowDialog(DialogViewModel viewModel);
        IMessageLoggerService MessageLog { get; }
        IStatusBar Statusbar { get; }
    }
}
