using Talrovel.Common.Services.Contracts;

namespace Talrovel.Common.Services
{
    /// <summary>
    /// Base of a service rule (validation and design rules): holds the name and description that
    /// the rules hand in for the user interface.
    /// </summary>
    public abstract class ServiceRule : IServiceRule
    {
        protected ServiceRule(string localizedName, string description)
        {
            LocalizedName = localizedName;
            Description = description;
        }

        public string LocalizedName { get; set; }

        public string Description { get; }

        public string Category { get; protected set; }

        public int Priority { get; protected set; }

        public IServiceRuleOptions Options { get; protected set; } = new ServiceRuleOptions { IsEnabled = true };

        public virtual void LoadOptions()
        {
        }

        public virtual void SaveOptions()
        {
        }
    }
}
