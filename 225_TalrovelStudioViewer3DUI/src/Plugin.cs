using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Teigha.Geometry;
using SolidKit3D;

namespace Talrovel.Studio.Viewer3D.UI
{
    public class Plugin : PluginBase
    {
        public override void OnPluginsLoaded()
        {
        }
    }
}
