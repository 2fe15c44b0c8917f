using System;

namespace Talrovel.Core.Hydraulic.Teilstrecken.Annotations
{
    /// <summary>
    /// Kennzeichnet die Methode, die PropertyChanged für die im Parameter genannte Property auslöst.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; }
    }
}
