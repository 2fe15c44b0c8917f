/*
 * Serializable option holder whose only data member is the name of the selected configuration.
 */
using System.Runtime.Serialization;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung
{
    [DataContract]
    internal class CadPerformanceToolsOptionen
    {
        [DataMember]
        public string SelectedKonfiguration { get; set; }
    }
}
