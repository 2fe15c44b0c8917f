using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Studio.UI.WPF.Services
{
    /// <summary>
    /// This interface defines how the print and print preview dialog is to be handled.
    /// </summary>
    public interface IPrintPreviewService
    {
        /// <summary>
        /// Executes the print and print preview dialog.
        /// </summary>
        /// <param name="viewModel"><see cref="TalrovelDialogViewModel"/></param>
        /// <param name="fullPreviewFileName">PreViewFileName</param>
        void Execute(TalrovelDialogViewModel viewModel, string fullPreviewFileName);
    }
}
