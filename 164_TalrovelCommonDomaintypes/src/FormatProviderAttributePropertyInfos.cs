/*
 * Names the dictionary that maps a format attribute to the property it tags.
 */
using System.Collections.Generic;
using System.Reflection;
using Talrovel.Common.Domaintypes.Attributes;

namespace Talrovel.Common.Domaintypes
{
    public class FormatProviderAttributePropertyInfos : Dictionary<FormatProviderAttribute, PropertyInfo>
    {
    }
}
