/*
 * Declares attribute classes that only carry metadata for static code analysis. They cover
 * nullability of values and collection items, format-string and structured-message parameters,
 * value providers, allowed numeric ranges and non-negative values. None holds logic: the
 * constructors only store their arguments, and applying them changes nothing at run time.
 */
using System;

namespace Talrovel.Core.Isometric.Properties
{
  /// <summary>
  /// Marks an element whose value may be null, the opposite of NotNull below.
  /// </summary>
  [AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property |
    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
    AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)]
  public sealed class CanBeNullAttribute : Attribute { }

  [AttributeUsage(
    AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property |
    AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface |
    AttributeTargets.Parameter | AttributeTargets.Delegate | AttributeTargets.GenericParameter)]
  public sealed class NotNullAttribute : Attribute { }

  /// <summary>
  /// The Item variants speak about the elements of a collection rather than the value itself.
  /// </summary>
  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
    AttributeTargets.Parameter | AttributeTargets.Delegate)]
  public sealed class ItemNotNullAttribute : Attribute { }

  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
    AttributeTargets.Parameter | AttributeTargets.Delegate)]
  public sealed class ItemCanBeNullAttribute : Attribute { }

  [AttributeUsage(
    AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property |
    AttributeTargets.Delegate)]
  public sealed class StringFormatMethodAttribute : Attribute
  {
    /// <summary>
    /// formatParameterName names the parameter of the marked member that holds the format string.
    /// </summary>
    public StringFormatMethodAttribute([NotNull] string formatParameterName)
    {
      FormatParameterName = formatParameterName;
    }

    [NotNull] public string FormatParameterName { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class StructuredMessageTemplateAttribute : Attribute { }

  /// <summary>
  /// AllowMultiple lets several named providers be attached to one member.
  /// </summary>
  [AttributeUsage(
    AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter,
    AllowMultiple = true)]
  public sealed class ValueProviderAttribute : Attribute
  {
    public ValueProviderAttribute([NotNull] string name)
    {
      Name = name;
    }

    [NotNull] public string Name { get; private set; }
  }

  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field |
    AttributeTargets.Parameter | AttributeTargets.Delegate,
    AllowMultiple = true)]
  public sealed class ValueRangeAttribute : Attribute
  {
    public object From { get; private set; }
    public object To { get; private set; }

    /// <summary>
    /// Separate long and ulong overloads let a range cover the whole of either type, and From and
    /// To are stored as boxed objects so that both kinds fit one property.
    /// </summary>
    public ValueRangeAttribute(long from, long to)
    {
      From = from;
      To = to;
    }

    public ValueRangeAttribute(ulong from, ulong to)
    {
      From = from;
      To = to;
    }

    /// <summary>
    /// A single value makes a range of one, with From equal to To.
    /// </summary>
    public ValueRangeAttribute(long value)
    {
      From = To = value;
    }

    public ValueRangeAttribute(ulong value)
    {
      From = To = value;
    }
  }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Delegate)]
    public sealed class NonNegativeValueAttribute : Attribute { }

}
