// Stand-in for De.Hochstaetter.CommandLine (GetOpt library): the attribute that marks a property as a
// command line option. The parsing is done by Talrovel.Common.CommandLine over Mono.Options.
using System;

namespace De.Hochstaetter.CommandLine.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class GetOptAttribute : Attribute
    {
        /// <summary>The option's long name, given as --name or /name.</summary>
        public string LongName { get; set; }

        /// <summary>The option's one-letter name, given as -c; '\0' when it has none.</summary>
        public char ShortName { get; set; }

        /// <summary>Whether the option takes a value (--name=value or --name value).</summary>
        public bool HasArgument { get; set; }

        public string Help { get; set; }
    }
}
