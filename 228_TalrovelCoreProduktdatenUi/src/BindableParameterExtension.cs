/*
 * Turns markup into a BindableParameter: ProvideValue creates one, binds its ParameterProperty to
 * the Binding set on the extension and copies TargetProperty onto it.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Talrovel.Core.Produktdaten.Ui
{
    [MarkupExtensionReturnType(typeof(BindableParameter))]
    public class BindableParameterExtension : MarkupExtension
    {
        private BindableParameter _bindableParam;
        
        public DependencyProperty TargetProperty { get; set; }
        public Binding Binding { get; set; }

        public BindableParameterExtension(DependencyProperty property)
        {
            TargetProperty = property;
        }

        public BindableParameterExtension()
        {
        }
        
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A fresh object is made on every call, so each use in markup gets its own instance
            // and the field holds only the latest one.
            _bindableParam = new BindableParameter();
            BindingOperations.SetBinding(_bindableParam
                ,
                BindableParameter.ParameterProperty
                , Binding);
            _bindableParam.TargetProperty = TargetProperty;
            return _bindableParam;
        }
    }
}
