using System;

namespace Talrovel.Studio.CadApi.PelneFen.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element never could be <c>null</c>
    /// </summary>
    [AttributeUsage(
         AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
         AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event
     )]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
