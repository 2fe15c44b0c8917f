using System;
using System.Globalization;
using System.Linq;

namespace Talrovel.ralmeria.wrapper.Client
{
    /// <summary>
    /// Helpers that the API classes use to fill a request.
    /// </summary>
    public static class ClientUtils
    {
        /// <summary>
        /// JSON is preferred; no types give no header.
        /// </summary>
        public static string SelectHeaderContentType(string[] contentTypes)
        {
            if (contentTypes.Length == 0) return null;
            return contentTypes.FirstOrDefault(IsJsonMime) ?? contentTypes[0];
        }

        /// <summary>
        /// JSON alone when it is offered, else all types; no types give no header.
        /// </summary>
        public static string SelectHeaderAccept(string[] accepts)
        {
            if (accepts.Length == 0) return null;
            return accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase) ? "application/json" : string.Join(",", accepts);
        }

        /// <summary>
        /// One query value; this API sends no collections, so the format is not used.
        /// </summary>
        public static Multimap<string, string> ParameterToMultiMap(string collectionFormat, string name, object value)
        {
            var parameters = new Multimap<string, string>();
            parameters.Add(name, ParameterToString(value));
            return parameters;
        }

        public static string ParameterToString(object obj, IReadableConfiguration configuration = null)
        {
            if (obj is bool b) return b ? "true" : "false";
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        private static bool IsJsonMime(string mime) =>
            mime.StartsWith("application/json", StringComparison.OrdinalIgnoreCase) || mime.EndsWith("+json", StringComparison.OrdinalIgnoreCase);
    }
}
