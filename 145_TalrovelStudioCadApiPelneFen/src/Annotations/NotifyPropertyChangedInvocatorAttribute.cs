namespace Talrovel.Studio.CadApi.PelneFen.Annotations;

using System;

/// <summary>
/// Marks the method that raises INotifyPropertyChanged.PropertyChanged for the property whose name
/// it is given.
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
