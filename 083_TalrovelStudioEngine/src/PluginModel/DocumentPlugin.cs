using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;

namespace Talrovel.Studio.Engine.PluginModel
{
    /// <summary>
    /// A plug-in that brings one document type: while it loads, its provider is created through the
    /// container, given the view type as the editor of its documents and registered with the studio's
    /// document type registry, so files of that type open in that view.
    /// </summary>
    /// <typeparam name="TProvider">The provider of the document type.</typeparam>
    /// <typeparam name="TView">The view that edits a document of the type.</typeparam>
    public abstract class DocumentPlugin<TProvider, TView> : TalrovelPlugin
        where TProvider : DocumentTypeProvider
        where TView : IDocumentEditor
    {
        protected DocumentPlugin(string name, string description)
            : base(name, description)
        {
        }

        /// <summary>
        /// The registered provider; null until the plug-in has loaded.
        /// </summary>
        public TProvider DocumentTypeProvider { get; private set; }

        public override void OnLoadingPlugin()
        {
            base.OnLoadingPlugin();

            DocumentTypeProvider = ServiceLocator.Resolve<TProvider>();
            DocumentTypeProvider.DocumentEditorType = typeof(TView);
            ServiceLocator.Resolve<DocumentTypeProviderRegistry>().RegisterProvider(DocumentTypeProvider);
        }
    }
}
