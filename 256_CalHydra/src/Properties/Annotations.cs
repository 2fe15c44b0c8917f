using System;

namespace CalHydra.Properties
{
    /// <summary>
    /// Marks the method that raises PropertyChanged, for the code analysis.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
