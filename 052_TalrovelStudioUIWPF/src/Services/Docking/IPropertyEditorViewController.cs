namespace Talrovel.Studio.UI.WPF.Services.Docking
{
    /// <summary>
    /// This interface defines methods to control the presentation of <see cref="PropertyEditorView"/>s.
    /// </summary>
    public interface IPropertyEditorViewController
    {
        /// <summary>
        /// Gets a value indicating whether a <see cref="PropertyEditorView"/> can be shown now.
        /// </summary>
        bool CanShowView { get; }

        /// <summary>
        /// Shows an instance of <see cref="PropertyEditorView"/>.
        /// </summary>
        void Show();
    }
}
