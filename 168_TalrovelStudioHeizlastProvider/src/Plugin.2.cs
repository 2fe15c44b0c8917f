namespace Talrovel.Studio.HeizlastProvider
{
    using Talrovel.Studio.Engine.PluginModel;

    /// <summary>
    /// Stellt das Heizlast-Plugin dar.
    /// </summary>
    public class Plugin : DocumentPlugin<HeizlastDocumentProvider, HeizlastDocumentEditor>
    {
        /// <summary>
        /// Tritt auf, wenn das Plugin geladen wird.
        /// </summary>
        public override void OnLoadingPlugin()
        {
        }
    }
}
