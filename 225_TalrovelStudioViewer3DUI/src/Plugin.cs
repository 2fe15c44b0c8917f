/*
 * Plugin entry type for the 3D viewer UI. It derives from PluginBase and overrides OnPluginsLoaded
 * with an empty body, so it does nothing after plugins load.
 */
using Talrovel.Studio.Engine.PluginModel;
using Talrovel.Studio.Engine.Categories;
using SolidKit.Resources;
using Talrovel.Studio.Engine;
using Talrovel.Studio.Engine.Scripting;
using Talrovel.Studio.Engine.Site;
using Talrovel.Studio.Viewer3D.Model.Entities.EntityModelMappings;
using SolidKit.Forms;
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
