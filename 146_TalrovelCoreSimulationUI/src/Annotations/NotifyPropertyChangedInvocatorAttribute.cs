/*
 * Marks a method that raises PropertyChanged for the property named by its argument (a code
 * analysis hint; it has no effect at run time).
 */
using System;

namespace Talrovel.Core.Simulation.UI.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
    }
}
