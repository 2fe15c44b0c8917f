/*
 * Serializable plot settings with one flag recording whether the wizard has already printed.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.PlotWizard.Configuration
{
    [DataContract]
    public class PlotConfiguration
    {
        [DataMember]
        public bool IsAlreadyPrintedByWizard { get; set; }
    }
}
