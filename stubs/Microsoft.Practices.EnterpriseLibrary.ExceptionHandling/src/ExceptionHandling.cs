// Stand-in for Microsoft.Practices.EnterpriseLibrary.ExceptionHandling (Enterprise Library): an exception
// manager built from a configuration source and installed as the process-wide one.
using System;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public class ExceptionManager
    {
        public ExceptionManager(IConfigurationSource configurationSource)
        {
            ConfigurationSource = configurationSource;
        }

        public IConfigurationSource ConfigurationSource { get; }
    }

    public class ExceptionPolicyFactory
    {
        private readonly IConfigurationSource _configurationSource;

        public ExceptionPolicyFactory(IConfigurationSource configurationSource)
        {
            _configurationSource = configurationSource;
        }

        /// <summary>
        /// The manager only keeps the configuration source. Unlike the library's factory, nothing
        /// here reads exception policies from it.
        /// </summary>
        public ExceptionManager CreateManager() => new ExceptionManager(_configurationSource);
    }

    public static class ExceptionPolicy
    {
        private static ExceptionManager _exceptionManager;

        public static void SetExceptionManager(ExceptionManager exceptionManager, bool throwIfSet = true)
        {
            if (_exceptionManager != null && throwIfSet)
            {
                throw new InvalidOperationException("The exception manager is already set.");
            }
            _exceptionManager = exceptionManager;
        }
    }
}
