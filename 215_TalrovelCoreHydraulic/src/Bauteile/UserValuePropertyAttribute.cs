using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Talrovel.Core.Hydraulic.Bauteile
{
    /// <summary>
    /// Marks a property whose value the user enters; such values are carried over when the
    /// network is recognised again.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UserValuePropertyAttribute : Attribute
    {
        public static IEnumerable<PropertyInfo> GetUserValuePropertyInfos(Type type)
        {
            return type.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(p => p.IsDefined(typeof(UserValuePropertyAttribute), true));
        }
    }
}
