using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using De.Hochstaetter.CommandLine.Attributes;
using Mono.Options;

namespace Talrovel.Common.CommandLine
{
    /// <summary>
    /// Base of a program's command line arguments: each property marked with <see cref="GetOptAttribute"/> is an option
    /// (--long, -s or /long; a value as --long=value or --long value), every other argument is a non-option, in order.
    /// </summary>
    public abstract class CommandLineArgs
    {
        private readonly List<string> _nonOptions = new List<string>();

        /// <summary>The arguments that are no option, in the order given.</summary>
        public IReadOnlyList<string> NonOptions => _nonOptions;

        /// <summary>The first non-option argument (e.g. the file to open), or null.</summary>
        public string NonOption1 => _nonOptions.FirstOrDefault();

        /// <summary>
        /// Parses the arguments (without the program name) into a new <typeparamref name="T"/>.
        /// A value that does not convert to its property's type throws <see cref="OptionException"/>.
        /// </summary>
        public static T Parse<T>(IEnumerable<string> args) where T : CommandLineArgs, new()
        {
            var result = new T();
            var options = new OptionSet();
            foreach (var property in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var getOpt = property.GetCustomAttribute<GetOptAttribute>();
                if (getOpt == null)
                {
                    continue;
                }

                var names = new[] { getOpt.LongName, getOpt.ShortName == '\0' ? null : getOpt.ShortName.ToString() }.Where(n => !string.IsNullOrEmpty(n));
                var prototype = string.Join("|", names) + (getOpt.HasArgument ? "=" : string.Empty);
                var target = property;
                options.Add(prototype, getOpt.Help, value => target.SetValue(result, getOpt.HasArgument ? ConvertValue(value, target.PropertyType, getOpt.LongName) : true));
            }

            result._nonOptions.AddRange(options.Parse(args ?? Enumerable.Empty<string>()));
            return result;
        }

        private static object ConvertValue(string value, Type type, string optionName)
        {
            var targetType = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                return TypeDescriptor.GetConverter(targetType).ConvertFromInvariantString(value);
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is NotSupportedException)
            {
                throw new OptionException($"'{value}' ist kein gültiger Wert für die Option '{optionName}'.", optionName, ex);
            }
        }
    }
}
