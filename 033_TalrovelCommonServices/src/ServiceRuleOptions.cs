using System;
using Talrovel.Common.Services.Contracts;

namespace Talrovel.Common.Services
{
    /// <summary>
    /// Options of a service rule; a rule runs only while its options are enabled.
    /// </summary>
    [Serializable]
    public partial class ServiceRuleOptions : IServiceRuleOptions
    {
        public bool IsEnabled { get; set; }
    }
}
