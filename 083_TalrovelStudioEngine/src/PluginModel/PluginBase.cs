namespace Talrovel.Studio.Engine.PluginModel
{
    /// <summary>
    /// Base of a plug-in that gives no name, description or image of its own: it only overrides the life cycle
    /// handlers of <see cref="TalrovelPlugin"/> that it needs.
    /// </summary>
    public abstract class PluginBase : TalrovelPlugin
    {
        protected PluginBase() : base(null, null)
        {
        }
    }
}
