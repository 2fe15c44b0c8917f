/*
 * Shows a wizard in a WizardDialog, either modal or modeless, and blocks the caller until the
 * wizard finishes or is cancelled, then returns Result. Each show resets IsWizardClosed and sets
 * MainPage, which rebuilds the flat page list and activates its first enabled page. It then sets
 * ShowWizardSummary and builds the dialog. Closing the window by its frame reaches Cancel through
 * dlg_Closed. Finishing or cancelling detaches that handler before the dialog closes, so the
 * wizard's own close does not run Cancel a second time.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Common.WPF.Wizards.Views;

namespace Talrovel.Common.WPF.Wizards
{
    public class Wizard : WizardBase
    {
        /// <summary>
        /// Set on each show. Cancel, FinalizeWizard and ExecuteUserAction all use it, so they need
        /// a dialog that has been shown.
        /// </summary>
        private WizardDialog? _wizardDialog;

        public bool ShowDialog(WizardPageViewModel startPageViewModel, bool showWizardSummary = true,
            double height = 700, double width = 900, ResizeMode resizeMode = ResizeMode.CanResizeWithGrip,
            ResourceDictionary additionalResources = null, double? minHeight = null, double? minWidth = null)
        {
            return ShowModalOrModeless(true, startPageViewModel, showWizardSummary, height, width, resizeMode,
                additionalResources, minHeight, minWidth);
        }

        public bool Show(WizardPageViewModel startPageViewModel, bool showWizardSummary = true,
            double height = 700, double width = 900, ResizeMode resizeMode = ResizeMode.CanResizeWithGrip,
            ResourceDictionary additionalResources = null, double? minHeight = null, double? minWidth = null)
        {
            return ShowModalOrModeless(false, startPageViewModel, showWizardSummary, height, width, resizeMode,
                additionalResources, minHeight, minWidth);
        }

        private bool ShowModalOrModeless(bool isModal, WizardPageViewModel startPageViewModel,
            bool showWizardSummary, double height, double width, ResizeMode resizeMode,
            ResourceDictionary additionalResources = null, double? minHeight = null, double? minWidth = null)
        {
            IsWizardClosed = false;
            MainPage = startPageViewModel;
            ShowWizardSummary = showWizardSummary;
            // Assigning Wizard sets the DataContext and ties the dialog's Close to the CloseWizard
            // event.
            var dlg = new WizardDialog { Wizard = this, Height = height, Width = width, ResizeMode = resizeMode, };
            if (minHeight != null)
                dlg.MinHeight = minHeight.Value;
            if (minWidth != null)
                dlg.MinWidth = minWidth.Value;

            if(additionalResources != null)
                dlg.Resources.MergedDictionaries.Add(additionalResources);

            _wizardDialog = dlg;
            // Without this handler, closing the window by its frame would never set
            // IsWizardClosed, and the wait loop below would not end.
            dlg.Closed += dlg_Closed;
            if (isModal)
            {
                dlg.ShowDialog();
            }
            else
            {
                dlg.Show();
            }

            // Polls IsWizardClosed by running a 10 ms sleep at Background priority on the current
            // dispatcher. Pending higher-priority work such as input and rendering runs first, so
            // a modeless dialog keeps responding while this call waits. After a modal ShowDialog
            // returns, the flag has normally been set already.
            while (!IsWizardClosed)
            {
                Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background,
                    new ThreadStart(() => { Thread.Sleep(10); }));
            }

            return Result;
        }
        

        /// <summary>
        /// Static handler, so the wizard is reached through the sender's Wizard property.
        /// </summary>
        private static void dlg_Closed(object? sender, EventArgs e)
        {
            (sender as WizardDialog)?.Wizard.Cancel();
        }

        protected override void Cancel()
        {
            // Detaching first matters: base.Cancel raises CloseWizard, the dialog then closes, and
            // without this step the Closed event would call Cancel again.
            _wizardDialog.Closed -= dlg_Closed;
            base.Cancel();
        }
        
        /// <summary>
        /// Shows the modal controls and collapses the modeless ones, the reverse of the WizardBase
        /// defaults.
        /// </summary>
        public override Visibility VisibilityOfModalControls => Visibility.Visible;
        public override Visibility VisibilityOfNoneModalControls => Visibility.Collapsed;


        protected override void FinalizeWizard()
        {
            _wizardDialog.Closed -= dlg_Closed;
            // Same walk as in WizardBase. Each page in flat order gets OnWizardCompleted, and the
            // first page that sets CancelOnWizardCompleted stops the finish. Because the dialog
            // then stays open, the close handler is attached again, that page becomes active and
            // its flag is cleared.
            foreach (var page in FlatWizardPageViewModelList)
            {
                page.OnWizardCompleted();
                if (page.CancelOnWizardCompleted)
                {
                    _wizardDialog.Closed += dlg_Closed;
                    ActivePage = page;
                    page.CancelOnWizardCompleted = false;
                    return;
                }
            }
            // Reached only when no page stopped the finish, and runs before the dialog closes.
            WizardCompletedForAllPages();

            
            // Close(true) sets Result and raises CloseWizard, which closes the dialog. dlg_Closed
            // was detached, so no Cancel follows.
            Close(true);
            IsWizardClosed = true;
        }

        public override void ExecuteUserAction(Action action)
        {
            // The dialog is hidden while the action runs. The finally block shows it again even if
            // the action throws.
            _wizardDialog.Hide();
            try
            {
                action.Invoke();
            }
            finally
            {
                _wizardDialog.Show();
            }
        }

        /// <summary>
        /// Hook for subclasses, called once for each successful finish.
        /// </summary>
        public virtual void WizardCompletedForAllPages()
        {

        }
    }
}
