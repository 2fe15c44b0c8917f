using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Common.Graphics;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.Engine.PluginModel
{
    /// <summary>
    /// Base of the studio's plug-ins: name, description and image for the plug-in lists, and empty
    /// handlers for each step of the plug-in life cycle that a plug-in overrides as it needs.
    /// </summary>
    public abstract class TalrovelPlugin : IPlugin
    {
        private LazyLoadedImage _lazyImage;
        private ImageSource _image;

        protected TalrovelPlugin(string name, string description, ImageSource image = null)
        {
            Name = name;
            Description = description;
            _image = image;
        }

        public string Description { get; }

        public ImageSource Image => _image ?? _lazyImage?.Image;

        public string Name { get; }

        public string ToolTip { get; set; }

        public IEnumerable<string> SupportedFileExtensions { get; protected set; } = Enumerable.Empty<string>();

        /// <summary>
        /// The extensions of the Studio's drawings, for plug-ins that handle only those.
        /// </summary>
        protected static readonly string[] DwgDocumentFileExtensions = { ".dwg" };

        /// <summary>
        /// Takes the image from a resource of the plug-in's own assembly, e.g. "Images/plugin_32.png".
        /// </summary>
        protected void SetImage(string resourcePath)
        {
            _image = null;
            _lazyImage = new LazyLoadedImage(this, resourcePath);
        }

        public virtual void OnLoadingPlugin()
        {
        }

        public virtual void OnPluginsLoaded()
        {
        }

        public virtual void OnTerminatingPlugin()
        {
        }

        public virtual IEnumerable<KeyValuePair<string, string>> GetInfos()
        {
            return Enumerable.Empty<KeyValuePair<string, string>>();
        }

        public virtual void RegisterGlobalServices(IUnityContainer unityContainer)
        {
        }

        public virtual void RegisterDocumentServices(object document, IUnityContainer unityContainer, string documentExtension)
        {
        }

        public virtual void StartDocumentServices(object document, IUnityContainer unityContainer, string documentExtension)
        {
        }

        public virtual void ResetConfiguration()
        {
        }

        public override string ToString() => Name;
    }
}
