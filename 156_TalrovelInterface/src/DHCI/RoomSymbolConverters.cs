/*
 * How the room symbol's property sheet shows and reads its values: the names offered from the
 * heat-load program's look-up lists (room names, room types, units, ventilation zones; other names
 * may be typed), temperatures and air changes picked from its lists or typed, the heating picked
 * from its list, numbers and the heat load with their units. Written from their caller
 * (DHCIObjRoomSymbol.GetCustomProperties).
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Talrovel.Dimensioning;

namespace Talrovel.Interface.DHCI
{
    /// <summary>
    /// Offers the symbol's look-up list as suggestions in the property sheet; since the values are
    /// not exclusive, a typed name is accepted too.
    /// </summary>
    internal abstract class RoomSymbolListConverter : StringConverter
    {
        /// <summary>The room symbol being edited (the first one when several are).</summary>
        internal static DHCIObjRoomSymbol Symbol(ITypeDescriptorContext context)
            => context?.Instance as DHCIObjRoomSymbol ?? (context?.Instance as object[])?.OfType<DHCIObjRoomSymbol>().FirstOrDefault();

        protected abstract IEnumerable Values(DHCIObjRoomSymbol symbol);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        /// <summary>
        /// False lets the property grid accept text that is not in the list.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => false;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            DHCIObjRoomSymbol symbol = Symbol(context);
            // Without a symbol the list is empty instead of throwing; ToArray copies the entries
            // at the moment the list is opened.
            return new StandardValuesCollection(symbol == null ? new object[0] : Values(symbol).Cast<object>().ToArray());
        }
    }

    internal class RaumBezeichnungsConverter : RoomSymbolListConverter
    {
        protected override IEnumerable Values(DHCIObjRoomSymbol symbol) => symbol.RaumBezeichnungen;
    }

    internal class TypRaumConverter : RoomSymbolListConverter
    {
        /// <summary>
        /// Projects each room type to its Bezeichnung, so the list shows names, not the type
        /// objects.
        /// </summary>
        protected override IEnumerable Values(DHCIObjRoomSymbol symbol) => symbol.TypRaeume.Select(t => t.Bezeichnung);
    }

    internal class EinheitenConverter : RoomSymbolListConverter
    {
        protected override IEnumerable Values(DHCIObjRoomSymbol symbol) => symbol.Einheiten;
    }

    internal class ZoneConverter : RoomSymbolListConverter
    {
        protected override IEnumerable Values(DHCIObjRoomSymbol symbol) => symbol.Zonen;
    }

    /// <summary>A number that may be left empty (0).</summary>
    internal class NullAbleDoubleConverter : DoubleConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is string text && text.Trim().Length == 0 ? 0d : base.ConvertFrom(context, culture, value);
    }

    internal class QNConverter : DoubleConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is double qn
                ? qn.ToString("#,##0;-#,##0;-", culture ?? CultureInfo.CurrentCulture) + " W"
                : base.ConvertTo(context, culture, value, destinationType);
    }

    /// <summary>
    /// A value picked from one of the program's lists (its entries start with the value, e.g.
    /// "20 °C Wohnraum"; index: the entry's place) or typed (index -1), shown with its unit.
    /// </summary>
    internal abstract class ValueIndexConverter<T> : TypeConverter where T : ValueIndex, new()
    {
        protected abstract string Unit { get; }

        protected abstract IList Entries(DHCIObjRoomSymbol symbol);

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text))
                return base.ConvertFrom(context, culture, value);
            T result = new T();
            DHCIObjRoomSymbol symbol = RoomSymbolListConverter.Symbol(context);
            // IndexOf needs an exact match with a list entry, so a value picked from the list gets
            // its index, while typed text or a missing symbol gives -1.
            result.index = symbol == null ? -1 : Entries(symbol).IndexOf(text);
            // Only the leading run of digits, ',', '.' and '-' is kept, e.g. "20 °C Wohnraum" →
            // "20" → 20; text that does not begin with a number yields "", and double.Parse then
            // throws.
            string number = new string(text.Trim().TakeWhile(c => char.IsDigit(c) || c == ',' || c == '.' || c == '-').ToArray());
            result.value = double.Parse(number, NumberStyles.Float, culture ?? CultureInfo.CurrentCulture);
            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is T valueIndex)
                return valueIndex.value.ToString("N" + valueIndex.NK, culture ?? CultureInfo.CurrentCulture) + " " + Unit;
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    internal class TINormConverter : ValueIndexConverter<TI_Norm>
    {
        protected override string Unit => "°C";

        protected override IList Entries(DHCIObjRoomSymbol symbol) => symbol.TINorms;

        /// <summary>A room without a temperature of its own (index -2) shows "-".</summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is TI_Norm ti && ti.index == -2 ? "- " + Unit : base.ConvertTo(context, culture, value, destinationType);
    }

    internal class MinLWConverter : ValueIndexConverter<MinLW>
    {
        protected override string Unit => "1/h";

        protected override IList Entries(DHCIObjRoomSymbol symbol) => symbol.MinLWs;
    }

    /// <summary>The heating of the room, one of the program's list (Beheizungen).</summary>
    internal class IndexListConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text))
                return base.ConvertFrom(context, culture, value);
            ArrayList beheizungen = RoomSymbolListConverter.Symbol(context)?.Beheizungen;
            // A missing symbol or list gives -1, which is rejected just below; unlike the numeric
            // converters, typed text is never accepted here.
            int index = beheizungen?.IndexOf(text) ?? -1;
            if (index < 0)
                throw new ArgumentException("Bitte wählen Sie eine Beheizung aus der Liste.");
            // The ListIndex keeps the same list, so its ToString can show the entry's text rather
            // than the bare index.
            return new ListIndex(beheizungen) { Value = index };
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => destinationType == typeof(string) && value is IListIndex ? value.ToString() : base.ConvertTo(context, culture, value, destinationType);

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) => true;

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) => true;

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            => new StandardValuesCollection(RoomSymbolListConverter.Symbol(context)?.Beheizungen ?? new ArrayList());
    }

    /// <summary>A drop-down list of the program's entries; the picked entry is read by the property's converter.</summary>
    internal abstract class RoomSymbolListEditor : UITypeEditor
    {
        protected abstract IList Entries(DHCIObjRoomSymbol symbol);

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.DropDown;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService service = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            DHCIObjRoomSymbol symbol = RoomSymbolListConverter.Symbol(context);
            // With no editor service or no symbol, the old value is returned unchanged.
            if (service == null || symbol == null)
                return value;
            using (ListBox list = new ListBox { BorderStyle = BorderStyle.None })
            {
                list.Items.AddRange(Entries(symbol).Cast<object>().ToArray());
                // A click closes the drop-down; DropDownControl blocks until it is closed.
                list.Click += (sender, e) => service.CloseDropDown();
                service.DropDownControl(list);
                // The picked entry goes through the property's own converter, e.g. a temperature
                // entry becomes a TI_Norm with its list index; if nothing is picked, the old value
                // is kept.
                return list.SelectedItem == null ? value : context.PropertyDescriptor.Converter.ConvertFrom(context, CultureInfo.CurrentCulture, list.SelectedItem);
            }
        }
    }

    internal class TINormEditor : RoomSymbolListEditor
    {
        protected override IList Entries(DHCIObjRoomSymbol symbol) => symbol.TINorms;
    }

    internal class MinLWEditor : RoomSymbolListEditor
    {
        protected override IList Entries(DHCIObjRoomSymbol symbol) => symbol.MinLWs;
    }

    internal class IndexListEditor : RoomSymbolListEditor
    {
        /// <summary>
        /// The entries come from the same list IndexListConverter searches, so a picked entry
        /// always passes its exact-match check.
        /// </summary>
        protected override IList Entries(DHCIObjRoomSymbol symbol) => symbol.Beheizungen;
    }
}
