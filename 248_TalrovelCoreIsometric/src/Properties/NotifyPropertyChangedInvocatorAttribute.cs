using System;

namespace Talrovel.Core.Isometric.Properties
{
    /// <summary>
    /// Marks the method that raises PropertyChanged (IsometrySectionLengths.OnPropertyChanged); metadata for code analysis only,
    /// like the other attributes of this namespace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute() { }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; private set; }
    }
}
