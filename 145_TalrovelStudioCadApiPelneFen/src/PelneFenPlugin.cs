using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.PelneFen.Views;
using Talrovel.Studio.CadApi.PelneFen.Views.Dialogs;
using Talrovel.Studio.CadApi.VectorDrawProvider.Views;
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Resolver;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.CadApi.PelneFen
{
    public class PelneFenPlugin : PluginBase
    {
        /// <summary>
        /// The drawing view that the VectorDraw provider's application resolves for each drawing it opens.
        /// </summary>
        public override void OnLoadingPlugin()
        {
            base.OnLoadingPlugin();
            ServiceLocator.UnityContainer.RegisterType<IPelneFenView, PelneFenView>();
            // The snap options dialog that the "_snap" command and the drawing view model show.
            ServiceLocator.UnityContainer.RegisterType<IDialogViewer<SnapOptionsEditorViewModel>, DialogViewer<SnapOptionsEditorViewModel, SnapOptionsEditorDialog>>();
        }
    }
}
