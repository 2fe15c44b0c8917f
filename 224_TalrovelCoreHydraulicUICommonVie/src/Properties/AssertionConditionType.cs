namespace Talrovel.Core.Hydraulic.UI.Common.Views.Properties;

/// <summary>
///     Condition that an assertion checks for its argument.
/// </summary>
public enum AssertionConditionType
{
    /// <summary>
    ///     Condition is IL-true.
    /// </summary>
    IS_TRUE,

    /// <summary>
    ///     Condition is IL-false.
    /// </summary>
    IS_FALSE,

    /// <summary>
    ///     Condition is IL-null.
    /// </summary>
    IS_NULL,

    /// <summary>
    ///     Condition is IL-not-null.
    /// </summary>
    IS_NOT_NULL,
}
