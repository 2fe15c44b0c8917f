/*
 * Declares marker attributes for static code analysis. None of them does anything at run time:
 * each only keeps its constructor arguments in get-only properties, where tools that read metadata
 * can find them. The attributes that take arguments chain their shorter constructors into the
 * fullest one, so every instance ends with all properties assigned. The nullability attributes
 * declared first are then applied to the later attributes' own parameters and properties, so the
 * set annotates itself. All classes are sealed, so they can only be applied, not extended.
 */
using System;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Properties
{
  // ReSharper disable once CheckNamespace
  // ReSharper disable AllUnderscoreLocalParameterName
  // ReSharper disable RedundantNameQualifier

  /// <summary>
  /// Indicates that the value of the marked element could be <c>null</c> sometimes, 
  /// so the check for <c>null</c> is necessary before its usage.
  /// </summary>
  /// <example><code>
  /// [CanBeNull] public object Test() { return null; }
  /// public void UseTest() {
  ///   var p = Test();
  ///   var s = p.ToString(); // Warning: Possible 'System.NullReferenceException'
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                  AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event |
                  AttributeTargets.Interface | AttributeTargets.GenericParameter)]
  public sealed class CanBeNullAttribute : System.Attribute { }

  /// <summary>
  /// Indicates that the value of the marked element could never be <c>null</c>.
  /// </summary>
  /// <example><code>
  /// [NotNull] public object Foo() {
  ///   return null; // Warning: Possible 'null' assignment
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
                  AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event |
                  AttributeTargets.Interface | AttributeTargets.GenericParameter)]
  public sealed class NotNullAttribute : System.Attribute { }

  /// <summary>
  /// Can be applied to symbols of types derived from IEnumerable as well as to symbols of Task
  /// and Lazy classes to indicate that the value of a collection item, of the Task.Result property
  /// or of the Lazy.Value property can never be null.
  /// </summary>
  /// <example><code>
  /// [ItemNotNull]
  /// public object[] GetArray() {
  ///   return null; // Warning: Possible 'null' assignment
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | 
    AttributeTargets.Field | AttributeTargets.Delegate)]
  public sealed class ItemNotNullAttribute : System.Attribute { }

  /// <summary>
  /// Can be applied to symbols of types derived from IEnumerable as well as to symbols of Task
  /// and Lazy classes to indicate that the value of a collection item, of the Task.Result property
  /// or of the Lazy.Value property can be null.
  /// </summary>
  /// <example><code>
  /// [ItemCanBeNull]
  /// public object[] GetArray() {
  ///   return null;
  /// }
  /// public void UseTest() {
  ///   var p = GetArray();
  ///   var s = p.Length; // Warning: Possible 'System.NullReferenceException'
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
    AttributeTargets.Field | AttributeTargets.Delegate)]
  public sealed class ItemCanBeNullAttribute : System.Attribute { }

  /// <summary>
  /// Indicates that the marked method builds string by format pattern and (optional) arguments.
  /// The parameter, which contains format string, should be given in constructor.
  /// The format string should be in <see cref="string.Format(IFormatProvider,string,object[])"/>-like form
  /// </summary>
  /// <example><code>
  /// [StringFormatMethod("message")]
  /// public void ShowError(string message, params object[] args) { /* do something */ }
  /// public void Foo() {
  ///   ShowError("Failed: {0}"); // Warning: Non-existing argument in format string
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
  // ReSharper disable once InconsistentNaming
  public sealed class StringFormatMethodAttribute : System.Attribute
  {
    /// <param name="formatParameterName">
    /// Specifies which parameter of an annotated method should be treated as format-string
    /// </param>
    public StringFormatMethodAttribute([NotNull] string formatParameterName)
    {
      // The string is stored verbatim; nothing here checks that it names a real parameter of the
      // annotated method.
      FormatParameterName = formatParameterName;
    }

    /// <summary>
    /// Get-only, so it is fixed once the instance is built; NotNull states the contract of the
    /// constructor argument, but no null check runs.
    /// </summary>
    [NotNull] public string FormatParameterName { get; }
  }

  /// <summary>
  /// Indicates that the possible values of the marked property, field or parameter
  /// are provided by the member named in the constructor.
  /// </summary>
  [AttributeUsage(
    AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = true)]
  public sealed class ValueProviderAttribute : System.Attribute
  {
    /// <param name="name">
    /// points to another method or field from where the value can be known.
    /// </param>
    public ValueProviderAttribute([NotNull] string name)
    {
      // Stored unchecked as well; because AllowMultiple is set, one member can carry several
      // providers, each a separate instance with its own Name.
      Name = name;
    }

    /// <summary>
    /// NotNull here is only a declaration; a null passed in would be kept as is.
    /// </summary>
    [NotNull] public string Name { get; }
  }

  /// <summary>
  /// When applied to a parameter, indicates that the parameter is a method name to be invoked.
  /// </summary>
  /// <example><code>
  /// public void Foo([InvokerParameterName] string methodName) {
  ///   // Implementation of a method that should accept a name of another method
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class InvokerParameterNameAttribute : System.Attribute { }

  /// <summary>
  /// Indicates that the marked method raises a property change notification.
  /// </summary>
  /// <example><code>
  /// [NotifyPropertyChangedInvocator]
  /// public void NotifyPropertyChanged(string propertyName) {
  ///   PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
  /// }
  /// event PropertyChangedEventHandler PropertyChanged;
  /// </code></example>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class NotifyPropertyChangedInvocatorAttribute : System.Attribute
  {
    /// <summary>
    /// The parameterless form leaves ParameterName null, which is why the property is CanBeNull
    /// while the other constructor's argument is NotNull.
    /// </summary>
    public NotifyPropertyChangedInvocatorAttribute() { }

    public NotifyPropertyChangedInvocatorAttribute([NotNull] string parameterName)
    {
      // Used when the notifying method takes the property name through a parameter other than the
      // one this instance would otherwise leave unnamed.
      ParameterName = parameterName;
    }

    /// <summary>
    /// Null means the instance was built without naming a parameter.
    /// </summary>
    [CanBeNull] public string ParameterName { get; }
  }

  /// <summary>
  /// Describes the dependency between the input of a method and its output
  /// in a contract string, e.g. <c>null =&gt; false</c>.
  /// </summary>
  /// <example><code>
  /// [ContractAnnotation("null => false")]
  /// public bool FooNullCheck(object s);
  /// </code></example>
  [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
  public sealed class ContractAnnotationAttribute : System.Attribute
  {
    /// <summary>
    /// The one-argument form forwards false for ForceFullStates, so only the two-argument
    /// constructor assigns the properties.
    /// </summary>
    public ContractAnnotationAttribute([NotNull] string contract)
      : this(contract, false) { }

    public ContractAnnotationAttribute([NotNull] string contract, bool forceFullStates)
    {
      // The contract text is kept unparsed; a malformed contract is not detected at construction.
      Contract = contract;
      ForceFullStates = forceFullStates;
    }

    [NotNull] public string Contract { get; }
    /// <summary>
    /// False unless the two-argument constructor was called with true.
    /// </summary>
    public bool ForceFullStates { get; }
  }

  /// <summary>
  /// Indicates whether the marked element should be localized.
  /// </summary>
  /// <example><code>
  /// [LocalizationRequired(true)]
  /// class Foo {
  ///   string str = "my string"; // Warning: Localizable string
  /// }
  /// </code></example>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class LocalizationRequiredAttribute : System.Attribute
  {
    /// <summary>
    /// Chains with true, so applying the attribute without arguments gives the same state as
    /// passing true.
    /// </summary>
    public LocalizationRequiredAttribute() : this(true) { }

    public LocalizationRequiredAttribute(bool required)
    {
      // The only assignment; false must be passed explicitly to mark an element as not needing
      // localization.
      Required = required;
    }

    /// <summary>
    /// Read-only after construction, like every property in this set.
    /// </summary>
    public bool Required { get; }
  }

  /// <summary>
  /// Indicates that the value of the marked type should not be compared with the equality operators.
  /// Comparing against <c>null</c> is allowed.
  /// </summary>
  /// <example><code>
  /// [CannotApplyEqualityOperator]
  /// class NoEquality { }
  /// class UsesNoEquality {
  ///   void Test() {
  ///     var ca1 = new NoEquality();
  ///     var ca2 = new NoEquality();
  ///     if (ca1 != null) { // OK
  ///       bool condition = ca1 == ca2; // Warning
  ///     }
  ///   }
  /// }
  /// </code></example>
  [AttributeUsage(
    AttributeTargets.Interface | AttributeTargets.Class | AttributeTargets.Struct)]
  public sealed class CannotApplyEqualityOperatorAttribute : System.Attribute { }

  /// <summary>
  /// When applied to a target attribute, specifies a requirement for any type marked
  /// with the target attribute to implement or inherit specific type or types.
  /// </summary>
  /// <example><code>
  /// [BaseTypeRequired(typeof(IComponent)] // Specify requirement
  /// public class ComponentAttribute : Attribute { }
  /// 
  /// [Component] // ComponentAttribute requires implementing IComponent interface
  /// public class MyComponent : IComponent { }
  /// </code></example>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  [BaseTypeRequired(typeof(System.Attribute))]
  public sealed class BaseTypeRequiredAttribute : System.Attribute
  {
    /// <summary>
    /// The class applies itself with typeof(System.Attribute), so anything it marks must derive
    /// from Attribute; AllowMultiple lets one class list several required base types.
    /// </summary>
    public BaseTypeRequiredAttribute([NotNull] System.Type baseType)
    {
      // Stored as given; whether the marked type really inherits from it is not checked at run
      // time.
      BaseType = baseType;
    }

    /// <summary>
    /// NotNull documents the contract; no check enforces it.
    /// </summary>
    [NotNull] public System.Type BaseType { get; }
  }

  /// <summary>
  /// Indicates that the marked symbol is used implicitly
  /// (e.g. via reflection, in external library), so this symbol
  /// will not be marked as unused (as well as by other usage inspections).
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class UsedImplicitlyAttribute : System.Attribute
  {
    /// <summary>
    /// Each shorter constructor fills in Default for the flags it omits and chains into the
    /// two-argument one, so every instance has both properties set.
    /// </summary>
    public UsedImplicitlyAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

    /// <summary>
    /// The two single-argument overloads differ only in their enum type, so the argument's type
    /// picks which flag is set; passing a kind gives TargetFlags = ImplicitUseTargetFlags.Default.
    /// </summary>
    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags)
      : this(useKindFlags, ImplicitUseTargetFlags.Default) { }

    /// <summary>
    /// Passing only target flags gives UseKindFlags = ImplicitUseKindFlags.Default.
    /// </summary>
    public UsedImplicitlyAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags) { }

    /// <summary>
    /// The single place where both properties are assigned.
    /// </summary>
    public UsedImplicitlyAttribute(ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    /// <summary>
    /// Get-only, with no setter to change it after construction.
    /// </summary>
    public ImplicitUseKindFlags UseKindFlags { get; }
    public ImplicitUseTargetFlags TargetFlags { get; }
  }

  /// <summary>
  /// Should be used on attributes and causes ReSharper
  /// to not mark symbols marked with such attributes as unused
  /// (as well as by other usage inspections)
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | 
                  AttributeTargets.GenericParameter | AttributeTargets.Parameter)]
  public sealed class MeansImplicitUseAttribute : System.Attribute
  {
    /// <summary>
    /// Same chaining pattern as the attribute above: omitted flags become Default before the
    /// two-argument constructor runs.
    /// </summary>
    public MeansImplicitUseAttribute()
      : this(ImplicitUseKindFlags.Default, ImplicitUseTargetFlags.Default) { }

    /// <summary>
    /// Only the kind is given, so TargetFlags becomes ImplicitUseTargetFlags.Default.
    /// </summary>
    public MeansImplicitUseAttribute(ImplicitUseKindFlags useKindFlags)
      : this(useKindFlags, ImplicitUseTargetFlags.Default) { }

    /// <summary>
    /// Only the target is given, so UseKindFlags becomes ImplicitUseKindFlags.Default.
    /// </summary>
    public MeansImplicitUseAttribute(ImplicitUseTargetFlags targetFlags)
      : this(ImplicitUseKindFlags.Default, targetFlags) { }

    /// <summary>
    /// Every overload ends here, so both properties are always assigned.
    /// </summary>
    public MeansImplicitUseAttribute(
        ImplicitUseKindFlags useKindFlags, ImplicitUseTargetFlags targetFlags)
    {
      UseKindFlags = useKindFlags;
      TargetFlags = targetFlags;
    }

    /// <summary>
    /// Marked with the UsedImplicitly attribute declared above, so usage inspections do not report
    /// them; nothing in this code reads them.
    /// </summary>
    [UsedImplicitly] public ImplicitUseKindFlags UseKindFlags { get; }
    [UsedImplicitly] public ImplicitUseTargetFlags TargetFlags { get; }
  }
}
