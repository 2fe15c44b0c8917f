/*
 * Declares a parameterless delegate type whose invocations return a material configuration.
 */
using Talrovel.Core.ProjectAndApplicationData;

namespace Talrovel.Core.Partslist.Report.Ui
{
    public delegate ProjectAndApplicationData.ApplicationData.MaterialConfiguration GetMaterialConfiguration();
}
