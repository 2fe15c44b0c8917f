using System.Windows;

namespace Talrovel.Core.Produktdaten.Ui
{
    /// <summary>
    /// A bound value handed on as a parameter: BindableParameterExtension binds Parameter and names
    /// the property it is meant for in TargetProperty.
    /// </summary>
    public class BindableParameter : Freezable
    {
        public static readonly DependencyProperty ParameterProperty = DependencyProperty.Register(
            nameof(Parameter), typeof(object), typeof(BindableParameter), new PropertyMetadata(null));

        public object Parameter
        {
            get => GetValue(ParameterProperty);
            set => SetValue(ParameterProperty, value);
        }

        public DependencyProperty TargetProperty { get; set; }

        protected override Freezable CreateInstanceCore() => new BindableParameter();
    }
}
