using System.Collections.Generic;
using Talrovel.Common.Installation;

namespace Talrovel.Core.Dpni.Contracts
{
    public class MaterialConfigurationEventArgs
    {
        /// <summary>
        /// Gets/sets the material configuration implied by the current simulation.
        /// </summary>
        public MaterialConfiguration MaterialConfiguration { get; set; }

        /// <summary>
        /// Gets/sets all default configurations, indexed by configuration name.
        /// </summary>
        public IDictionary<string, MaterialConfiguration> DefaultConfigurations { get; set; }

        /// <summary>
        /// Gets/sets whether the configuration dialog should be shown even if the implied 
        /// configuration is among the default configurations, and the number of default
        /// configurations is 1. This is intended for usage by non-GUI connections, e.g.
        /// a connection that exports/transfers the simulation file and wants to specify
        /// some choice that is implied by the simulation, but not visible in the simulation,
        /// e.g. the heat source type as of now.
        /// </summary>
        public bool ShowDialogEvenIfOnly1Configuration { get; set; }
    }
}
