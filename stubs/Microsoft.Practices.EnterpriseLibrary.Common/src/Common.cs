// Stand-in for Microsoft.Practices.EnterpriseLibrary.Common (Enterprise Library): the members the Studio engine uses.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility
{
    public static class EnumerableExtensions
    {
        /// <summary>Runs the action on each element, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (T item in sequence)
            {
                action(item);
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Names the configuration data type that describes the attributed class in a configuration file.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            ConfigurationType = configurationType;
        }

        public Type ConfigurationType { get; }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    /// <summary>Where the blocks read their settings: the application's configuration file.</summary>
    public interface IConfigurationSource
    {
        System.Configuration.ConfigurationSection GetSection(string sectionName);
    }

    public static class ConfigurationSourceFactory
    {
        public static IConfigurationSource Create() => new SystemConfigurationSource();

        private sealed class SystemConfigurationSource : IConfigurationSource
        {
            public System.Configuration.ConfigurationSection GetSection(string sectionName) =>
                System.Configuration.ConfigurationManager.GetSection(sectionName) as System.Configuration.ConfigurationSection;
        }
    }
}
