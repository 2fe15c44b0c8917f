/*
 * Copies string-valued symbol properties from a component repository onto a feature object via
 * reflection, and reads single symbol values converted to a property's type. Keys may be dotted
 * paths: GetPropertyInfo walks them and moves the target reference to the innermost object, so
 * SetValue acts on that nested object. ConvertStringToPropertyValue parses enums and nullable
 * enums case-insensitively and otherwise uses Convert.ChangeType on the underlying type.
 */
using System;
using System.Linq;
using System.Reflection;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;

namespace Talrovel.Core.Hydraulic.Extensions
{
  public static class SymbolRepositoryExtensions
  {
    public static void CopySymbolPropertiesToMerkmale(this IComponentRepository bauteilRepository, object bauteilMerkmale, ComponentId symbolId, string bauteilHandle)
    {
      // zunächst prüfen, dass überhaupt ein Symbol im Repository liegt
      if (bauteilRepository.Components.All(b => !Equals(b.Id, symbolId)))
        return;

      // Missing ComponentData yields null properties and nothing is copied; keys without a
      // matching property are skipped, but a value that cannot be converted throws.
      var symbolProperties = bauteilRepository.GetComponent(symbolId).ComponentData?.Properties;

      if (symbolProperties != null)
      {
        foreach (var symbolProperty in symbolProperties)
        {
          object target = bauteilMerkmale;
          PropertyInfo propertyInfo = GetPropertyInfo(ref target, symbolProperty.Key);
          if (propertyInfo != null)
          {
            object propertyValueAsObject = ConvertStringToPropertyValue(propertyInfo.PropertyType, symbolProperty.Value);
            propertyInfo.SetValue(target, propertyValueAsObject);
          }
        }
      }
    }

    private static object ConvertStringToPropertyValue(Type propertyType, string propertyValue)
    {
      Type typOfEnum = TryGetEnumTyp(propertyType);
      if (typOfEnum != null)
      {
        return Enum.Parse(typOfEnum, propertyValue, true);
      }
      return Convert.ChangeType(propertyValue, Nullable.GetUnderlyingType(propertyType) ?? propertyType);
    }

    private static Type TryGetEnumTyp(Type typeToCheck)
    {
      if (typeToCheck.IsEnum)
        return typeToCheck;
      Type underlyingType = Nullable.GetUnderlyingType(typeToCheck);
      if (underlyingType != null && underlyingType.IsEnum)
        return underlyingType;
      return null;
    }

    private static PropertyInfo GetPropertyInfo(ref object target, string propertyKeys)
    {
      return GetPropertyInfo(ref target, propertyKeys.Split('.'));
    }

    /// <summary>
    /// Example: for key "A.B", property A is read from target, target is replaced by that value and
    /// B is resolved on it; a missing property or a null intermediate value returns null.
    /// </summary>
    private static PropertyInfo GetPropertyInfo(ref object target, string[] propertyKeys)
    {
      if (propertyKeys.Length > 1)
      {
        PropertyInfo property = target.GetType().GetProperty(propertyKeys[0]);
        if (property == null)
          return null;
        target = property.GetValue(target);
        return target == null ? null : GetPropertyInfo(ref target, string.Join(".", propertyKeys.Skip(1).ToArray()));
      }
      else
        return target.GetType().GetProperty(propertyKeys[0]);
    }

    /// <summary>
    /// Wenn es die Property gibt, versucht der Value als Zielwert zu interpretieren, sonst exception
    /// Wenn es diese Property nicht gibt wird null zurück geliefert.
    /// </summary>
    public static object TryGetSymbolPropertyValue(
      this IComponentRepository symbolRepository, Type bauteilMerkmaleTyp,
      ComponentId symbolId,
      string propertyName)
    {
      // hole den Wert aus dem Repository als String
      var component = symbolRepository.GetComponent(symbolId);
      // A null string from the repository makes the method return null without consulting the
      // feature type.
      string valueFromRepositoryAsString = component.ComponentData.GetPropertyValue(propertyName);
      // konvertiere den Wert in den entsprechenden Zieltyp, der in der Domäne, auf dem Bauteil definiert ist

      if (valueFromRepositoryAsString != null)
      {
        // The target type comes from the property of the same name declared on bauteilMerkmaleTyp,
        // so the name is matched flat, without the dotted path handling used when copying.
        var bauteilProperty = bauteilMerkmaleTyp.GetProperty(propertyName);
        object value = ConvertStringToPropertyValue(bauteilProperty.PropertyType, valueFromRepositoryAsString);
        return value;
      }
      return null;
    }
  }
}
