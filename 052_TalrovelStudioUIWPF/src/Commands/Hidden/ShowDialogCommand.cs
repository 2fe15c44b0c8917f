using System;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Ui.Wpf.Dialogs;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.UI.WPF.Commands.Hidden
{
    /// <summary>
    /// This is the abstract base class for all commands that create dialogs.
    /// </summary>
    /// <typeparam name="TDialog">The type of the created dialog.</typeparam>
    public abstract class ShowDialogCommand<TDialog> 
        : StudioCommand where TDialog : TalrovelDialog
    {
        /// <summary>
        /// Gets or sets the dialog factory.
        /// </summary>
        /// <value>The dialog factory.</value>
        [Dependency]
        public Func<TDialog> DialogFactory { get; set; }

        /// <summary>
        /// Creates the dialog.
        /// Preset dialog value may be supplied by deriving commands.
        /// </summary>
        /// <returns>The newly created dialog</returns>
        protected TDialog CreateDialog()
        {
            // DialogFactory is injected by Unity as a property dependency, so it is null until the
            // container has built this command; calling this earlier throws.
            return DialogFactory();
        }

        /// <summary>
        /// Intentionally empty, so running the command without user interaction has no effect.
        /// </summary>
        public override void ExecuteNonInteractive()
        {
            //default command by program makes no action
        }

        /// <summary>
        /// Every call builds a fresh dialog through the factory, so no dialog state survives
        /// between executions.
        /// </summary>
        public override bool GetUserInput()
        {
            var dialog = CreateDialog();
            dialog.ShowDialog();
            (dialog as IDisposable)?.Dispose();

            // Always reports success, whatever the dialog result was, so callers cannot tell
            // cancel from confirm here.
            return true;
        }
    }
}
