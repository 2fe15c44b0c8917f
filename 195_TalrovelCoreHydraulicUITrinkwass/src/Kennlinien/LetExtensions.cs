using System;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;

/// <summary>
/// Hands a value to a function and returns its result; with <c>?.</c> the function runs only for a value that is set.
/// </summary>
internal static class LetExtensions
{
    public static TResult Let<T, TResult>(this T value, Func<T, TResult> func) => func(value);
}
