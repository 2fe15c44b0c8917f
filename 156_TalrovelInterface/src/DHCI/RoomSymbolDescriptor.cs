/*
 * One property of a room symbol (DHCIObjRoomSymbol) as the property sheet shows it. The sheet's
 * entries are found by their label (pdc["Norminnentemperatur"]), so the label is the descriptor's
 * name; the value is read from and written to the symbol's property of the given name. Whether it
 * may be edited changes with the room type (pdIsReadOny). Written from its caller
 * (DHCIObjRoomSymbol.GetCustomProperties and its Enable... methods).
 */
using System;
using System.ComponentModel;

namespace Talrovel.Interface.DHCI
{
    internal class RoomSymbolDescriptor : PropertyDescriptor
    {
        private readonly string propertyName;
        private readonly string category;
        private readonly string description;
        private readonly Type propertyType;
        private readonly bool designTimeOnly;
        private readonly TypeConverter converter;
        private readonly Type editorType;

        internal bool pdIsReadOny;

        public RoomSymbolDescriptor(string propertyName, string displayName, string category, string description, Type propertyType,
            bool designTimeOnly, bool isReadOnly, TypeConverter converter, Type editorType)
            : base(displayName, null)
        {
            this.propertyName = propertyName;
            this.category = category;
            this.description = description;
            this.propertyType = propertyType;
            this.designTimeOnly = designTimeOnly;
            this.pdIsReadOny = isReadOnly;
            this.converter = converter;
            this.editorType = editorType;
        }

        public override string Category => category;
        public override string Description => description;
        public override bool DesignTimeOnly => designTimeOnly;
        public override Type ComponentType => typeof(DHCIObjRoomSymbol);
        public override Type PropertyType => propertyType;
        public override bool IsReadOnly => pdIsReadOny;
        public override TypeConverter Converter => converter ?? base.Converter;

        public override object GetEditor(Type editorBaseType)
            => editorType != null && editorBaseType.IsAssignableFrom(editorType) ? Activator.CreateInstance(editorType) : base.GetEditor(editorBaseType);

        public override object GetValue(object component) => component.GetType().GetProperty(propertyName).GetValue(component, null);

        public override void SetValue(object component, object value)
        {
            component.GetType().GetProperty(propertyName).SetValue(component, value, null);
            OnValueChanged(component, EventArgs.Empty);
        }

        public override bool CanResetValue(object component) => false;

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component) => false;
    }
}
