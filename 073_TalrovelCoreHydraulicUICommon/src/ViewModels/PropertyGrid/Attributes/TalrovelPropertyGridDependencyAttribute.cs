using System;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes
{
    /// <summary>
    /// TalrovelPropertyGridDependencyAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TalrovelPropertyGridDependencyAttribute : Attribute
    {

    }
}
