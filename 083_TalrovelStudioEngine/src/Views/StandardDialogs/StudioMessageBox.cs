/*
 * Show turns the requested buttons into four visibility flags on a MessageBoxViewModel and turns
 * the requested icon into a system icon converted to a WPF bitmap. It parents the window to
 * whichever owner was set last, shows it modally, and maps the chosen result back to the studio's
 * enum. The two owner fields are mutually exclusive: each SetOwner overload clears the other one.
 */
namespace Talrovel.Studio.Engine.Views.StandardDialogs
{
    using System;
    using System.Drawing;
    using System.Windows;
    using System.Windows.Interop;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using Talrovel.Studio.Engine.ResolvedDialogs.MessageBox;
    using Talrovel.Ui.Wpf.Dialogs.MessageBox;
    using Talrovel.Ui.Wpf.ViewModels;
    using IMessageBox = Talrovel.Studio.Engine.ResolvedDialogs.MessageBox.IMessageBox;

    /// <summary>
    /// The studio's message box: shows the message in the suite's message box window
    /// (Talrovel.Ui.Wpf) over the owner that was set, and returns the button the user chose; a box
    /// closed without one returns defaultResult.
    /// </summary>
    public class StudioMessageBox : IMessageBox
    {
        private Window _owner;
        private IntPtr _ownerHandle;

        public IntPtr GetOwnerHandle()
        {
            // With a Window owner, the handle is read from it at each call; it is zero while that
            // window has no native handle yet.
            return _owner != null ? new WindowInteropHelper(_owner).Handle : _ownerHandle;
        }

        public void SetOwner(Window window)
        {
            _owner = window;
            _ownerHandle = IntPtr.Zero;
        }

        public void SetOwner(IntPtr handle)
        {
            _owner = null;
            _ownerHandle = handle;
        }

        public StudioMessageBoxResult Show(string messageBoxText, string caption = "Hinweis",
            StudioMessageBoxButton button = StudioMessageBoxButton.Ok,
            StudioMessageBoxImage icon = StudioMessageBoxImage.None,
            StudioMessageBoxResult defaultResult = StudioMessageBoxResult.OK)
        {
            // Example: OkCancel shows OK and Cancel, YesNo shows Yes and No, and YesNoCancel shows
            // Yes, No and Cancel. Any button value not listed here shows no button.
            var viewModel = new MessageBoxViewModel
            {
                HeaderText = caption,
                MessageBoxText = messageBoxText ?? string.Empty,
                Image = GetImage(icon),
                IsOkButtonVisible = button == StudioMessageBoxButton.Ok || button == StudioMessageBoxButton.OkCancel,
                IsCancelButtonVisible = button == StudioMessageBoxButton.OkCancel || button == StudioMessageBoxButton.YesNoCancel,
                IsYesButtonVisible = button == StudioMessageBoxButton.YesNo || button == StudioMessageBoxButton.YesNoCancel,
                IsNoButtonVisible = button == StudioMessageBoxButton.YesNo || button == StudioMessageBoxButton.YesNoCancel,
            };

            var window = new MessageBoxWindow { DataContext = viewModel };
            // A WPF owner wins over a handle. The handle is used only when it is non-zero, and
            // with neither set the box has no owner.
            if (_owner != null)
            {
                window.Owner = _owner;
            }
            else if (_ownerHandle != IntPtr.Zero)
            {
                new WindowInteropHelper(window).Owner = _ownerHandle;
            }

            // Set before ShowDialog so that the view model's buttons can close the window;
            // ShowDialog blocks until that happens.
            viewModel.CloseAction = window.Close;
            window.ShowDialog();

            switch (viewModel.DialogResult)
            {
                case TalrovelMessageBoxResult.OK:
                    return StudioMessageBoxResult.OK;
                case TalrovelMessageBoxResult.Cancel:
                    return StudioMessageBoxResult.Cancel;
                case TalrovelMessageBoxResult.Yes:
                    return StudioMessageBoxResult.Yes;
                case TalrovelMessageBoxResult.No:
                    return StudioMessageBoxResult.No;
                // For example, a box closed from its title bar without a choice returns whatever
                // the caller passed, such as Cancel.
                default:
                    return defaultResult;
            }
        }

        private static ImageSource GetImage(StudioMessageBoxImage icon)
        {
            Icon systemIcon;
            switch (icon)
            {
                case StudioMessageBoxImage.Error:
                case StudioMessageBoxImage.Hand:
                case StudioMessageBoxImage.Stop:
                    systemIcon = SystemIcons.Error;
                    break;
                case StudioMessageBoxImage.Question:
                    systemIcon = SystemIcons.Question;
                    break;
                case StudioMessageBoxImage.Warning:
                case StudioMessageBoxImage.Exclamation:
                    systemIcon = SystemIcons.Warning;
                    break;
                case StudioMessageBoxImage.Information:
                case StudioMessageBoxImage.Asterisk:
                    systemIcon = SystemIcons.Information;
                    break;
                // None and any unlisted value give no image.
                default:
                    return null;
            }

            // Int32Rect.Empty converts the whole icon rather than a part of it.
            return Imaging.CreateBitmapSourceFromHIcon(systemIcon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }
    }
}
