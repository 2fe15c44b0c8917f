namespace Talrovel.Core.Material.Annotations
{
    /// <summary>
    /// Specify the condition type that is checked using the source symbol.
    /// </summary>
    /// <example>
    /// <para>
    /// If you write something like
    /// <c>Contract.Requires(myObject.IsValid)</c>
    /// Resharper can infer from the 
    /// <see cref="AssertionMethodAttribute"/> on the <c>Requires</c> method
    /// that the expression <c>myObject.IsValid</c> is there to check
    /// the pre-condition. The <see cref="AssertionConditionType"/>
    /// on the parameter(s) of <c>Requires</c> denote the kind of expression
    /// that is checked for. In this case, it is the <see cref="AssertionConditionType.IS_TRUE"/>
    /// value that denotes that the expression must resolve to <c>true</c>.
    /// </para>
    /// <para>
    /// You must specify the same condition type in all implementations of
    /// the <see cref="AssertionMethodAttribute"/> and <see cref="AssertionConditionAttribute"/>
    /// attributes. Although all parameters of the methods and attributes are required,
    /// you can specify only one source symbol and one result (e.g. if you want to describe
    /// a guard-method with several parameters using the <see cref="AssertionConditionAttribute"/>
    /// attribute).
    /// </para>
    /// </example>
    public enum AssertionConditionType
    {
        /// <summary>
        /// Indicates that the marked parameter should be evaluated to true.
        /// </summary>
        IS_TRUE = 0,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to false.
        /// </summary>
        IS_FALSE = 1,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to null value.
        /// </summary>
        IS_NULL = 2,

        /// <summary>
        /// Indicates that the marked parameter should be evaluated to not null value.
        /// </summary>
        IS_NOT_NULL = 3,
    }
}
