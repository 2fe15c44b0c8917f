using System;

namespace Talrovel.Common.Services.Contracts.Annotations
{
    /// <summary>
    /// Marks a method that raises a property change notification.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
