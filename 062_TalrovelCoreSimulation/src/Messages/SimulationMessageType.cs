using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Messages
{
    /// <summary>
    /// Typ der SimulationMessages
    /// </summary>
    public enum SimulationMessageType
    {
        /// <summary>
        /// Fehler
        /// </summary>
        [EnumDescription("SimulationMessageType_Error", typeof (CoreSimulationResourceLoader))]
        Error = 2,

        /// <summary>
        /// Warning
        /// </summary>
        [EnumDescription("SimulationMessageType_Warning", typeof (CoreSimulationResourceLoader))]
        Warning = 1,

        /// <summary>
        /// Hinweis
        /// </summary>
        [EnumDescription("SimulationMessageType_Hint", typeof (CoreSimulationResourceLoader))]
        Hint = 0,

        /// <summary>
        /// Erfolgreich
        /// </summary>
        [EnumDescription("SimulationMessageType_Success", typeof (CoreSimulationResourceLoader))]
        Success = 99,
    }
}
