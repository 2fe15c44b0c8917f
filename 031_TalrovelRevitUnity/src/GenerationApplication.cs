/*
 * The plug-in's entry class for Revit: nothing in the first commit called GenerationUnity's
 * Initialize and OnShutdown, which take the UIControlledApplication that Revit hands only to an
 * IExternalApplication. Written from those two methods.
 */
using Autodesk.Revit.UI;

namespace Talrovel.Revit.Unity
{
    /// <summary>
    /// Точка входа модуля генерации семейств
    /// </summary>
    public class GenerationApplication : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            GenerationUnity.Initialize(application);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            GenerationUnity.OnShutdown(application);
            return Result.Succeeded;
        }
    }
}
