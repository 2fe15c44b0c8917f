// Stand-in for Telerik UI for WPF's enum data source (Telerik.Windows.Data): the members of an enum as items
// for a combo box, each with its name, value and the text of its Description attribute.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Telerik.Windows.Data
{
    public class EnumMemberViewModel
    {
        public EnumMemberViewModel(object value, string name, string description)
        {
            Value = value;
            Name = name;
            Description = description;
        }

        public object Value { get; }

        public string Name { get; }

        public string Description { get; }

        public string DisplayShortName => Description ?? Name;

        public override string ToString() => DisplayShortName;
    }

    public static class EnumDataSource
    {
        public static IEnumerable<EnumMemberViewModel> FromType<T>()
        {
            var type = typeof(T);
            return Enum.GetNames(type).Select(name =>
            {
                var description = (DescriptionAttribute)Attribute.GetCustomAttribute(type.GetField(name), typeof(DescriptionAttribute));
                return new EnumMemberViewModel(Enum.Parse(type, name), name, description?.Description);
            }).ToList();
        }
    }
}
