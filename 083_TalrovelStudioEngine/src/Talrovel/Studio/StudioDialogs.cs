/*
 * Shows message boxes through the IMessageBox service from ServiceLocator. Callers pass only the
 * text and get a caption, OK button, information icon and OK result unless they give their own.
 */
namespace Talrovel.Studio
{
    #region Usings

    using Talrovel.Studio.Engine.Resolver;
    using Talrovel.Ui.Wpf.Dialogs.MessageBox;

    #endregion

    public static class StudioDialogs
    {
        #region Properties

        /// <summary>
        /// This calls Resolve on every access, so IMessageBox must already be registered with
        /// ServiceLocator before the first message box is shown.
        /// </summary>
        private static IMessageBox MessageBox => ServiceLocator.Resolve<IMessageBox>();

        #endregion

        #region Public Methods and Operators

        public static TalrovelMessageBoxResult ShowMessageBox(string messageBoxText, string caption = "Hinweis", TalrovelMessageBoxButton button = TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage icon = TalrovelMessageBoxImage.Information, TalrovelMessageBoxResult defaultResult = TalrovelMessageBoxResult.OK)
        {
            return MessageBox.Show(messageBoxText, caption, button, icon, defaultResult);
        }

        #endregion
    }
}
