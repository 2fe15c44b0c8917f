/*
 * Formats a nullable value: with no value it returns nullResult; otherwise it formats the
 * selector's IFormattable with format and no provider.
 */
using System;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes
{
    public static class DomainTypeExtensions
    {
        public static string Format<T>(this T? valueToFormat, string format, string nullResult,
            Func<T, IFormattable> selector)
            where T : struct, IFormattable
        {
            if (!valueToFormat.HasValue) return nullResult;
            return selector(valueToFormat.Value).ToString(format, null);
        }
    }
}
