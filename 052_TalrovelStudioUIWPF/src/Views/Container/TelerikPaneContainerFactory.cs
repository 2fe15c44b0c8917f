/*
 * Creates a TelerikPaneContainer for each view and passes itself, so every container's Factory
 * points back to this instance.
 */
namespace Talrovel.Studio.UI.WPF.Views.Container
{
    public class TelerikPaneContainerFactory : IViewContainerFactory
    {
        public TelerikPaneContainerFactory()
        {
        }

        #region IViewContainerFactory Members

        public IViewContainer CreateViewContainer(BaseView view)
        {
            return new TelerikPaneContainer(this, view);
        }

        #endregion IViewContainerFactory Members
    }
}
