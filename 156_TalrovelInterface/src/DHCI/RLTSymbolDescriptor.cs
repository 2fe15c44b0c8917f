/*
 * One property of a ventilation symbol (DHCIObjRLTSymbol) as the property sheet shows it: its
 * label, category, description, type, whether it may be edited, and the converter and editor it
 * is shown with. The value is read from and written to the symbol's property of the same name.
 * Written from its caller (DHCIObjRLTSymbol.GetCustomProperties).
 */
using System;
using System.ComponentModel;

namespace Talrovel.Interface.DHCI
{
    internal class RLTSymbolDescriptor : PropertyDescriptor
    {
        private readonly string displayName;
        private readonly string category;
        private readonly string description;
        private readonly Type propertyType;
        private readonly bool designTimeOnly;
        private readonly bool isReadOnly;
        private readonly TypeConverter converter;
        private readonly Type editorType;

        public RLTSymbolDescriptor(string name, string displayName, string category, string description, Type propertyType,
            bool designTimeOnly, bool isReadOnly, TypeConverter converter, Type editorType)
            : base(name, null)
        {
            this.displayName = displayName;
            this.category = category;
            this.description = description;
            this.propertyType = propertyType;
            this.designTimeOnly = designTimeOnly;
            this.isReadOnly = isReadOnly;
            this.converter = converter;
            this.editorType = editorType;
        }

        public override string DisplayName => displayName;
        public override string Category => category;
        public override string Description => description;
        public override bool DesignTimeOnly => designTimeOnly;
        public override Type ComponentType => typeof(DHCIObjRLTSymbol);
        public override Type PropertyType => propertyType;
        public override bool IsReadOnly => isReadOnly;
        public override TypeConverter Converter => converter ?? base.Converter;

        public override object GetEditor(Type editorBaseType)
            => editorType != null && editorBaseType.IsAssignableFrom(editorType) ? Activator.CreateInstance(editorType) : base.GetEditor(editorBaseType);

        public override object GetValue(object component) => component.GetType().GetProperty(Name).GetValue(component, null);

        public override void SetValue(object component, object value)
        {
            component.GetType().GetProperty(Name).SetValue(component, value, null);
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component) => false;

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component) => false;
    }
}
