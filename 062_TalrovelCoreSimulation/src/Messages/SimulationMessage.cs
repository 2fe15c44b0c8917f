/*
 * Immutable simulation message that holds the object it refers to, its type, its text and a help
 * index; ToString returns only the text. Three subclasses fix the type to Warning and take their
 * text from resources, so callers can tell these cases apart by type.
 */
using Talrovel.Core.Simulation.Properties;

namespace Talrovel.Core.Simulation.Messages
{
    public class SimulationMessage
    {
        /// <summary>
        /// Object the message is about; SimulationObjectExtensions matches messages to objects by
        /// this reference.
        /// </summary>
        private object _msgObject;

        private string _helpindex = string.Empty;

        private string _msg = string.Empty;

        private SimulationMessageType _msgType = SimulationMessageType.Error;

        public SimulationMessage(
            object msgObject,
            SimulationMessageType msgType,
            string msg,
            string helpindex)
        {
            _msgObject = msgObject;
            _msgType = msgType;
            _msg = msg;
            _helpindex = helpindex;
        }

        public string HelpIndex => _helpindex;

        public string Msg => _msg;

        public object MsgObject => _msgObject;

        public SimulationMessageType MsgType => _msgType;

        public override string ToString()
        {
            return _msg;
        }
    }

    /// <summary>
    /// This class and MaxDpStatVentilSimulationMessage use the same resource text, so only their
    /// type tells them apart.
    /// </summary>
    public class MaxDpThermVentilSimulationMessage : SimulationMessage
    {
        public MaxDpThermVentilSimulationMessage(object msgObject, string helpindex) :
            base(
            msgObject,
            SimulationMessageType.Warning,
            Resources.DashboardItemFactory_Druckverlust_des_Ventils_überschritten,
            helpindex)
        {
        }
    }

    public class MaxDpStatVentilSimulationMessage : SimulationMessage
    {
        public MaxDpStatVentilSimulationMessage(object msgObject, string helpindex) :
            base(
            msgObject,
            SimulationMessageType.Warning,
            Resources.DashboardItemFactory_Druckverlust_des_Ventils_überschritten,
            helpindex)
        {
        }
    }

    /// <summary>
    /// Warning that uses the flow-velocity text from resources.
    /// </summary>
    public class MaxFließgeschwindigkeitSimulationMessage : SimulationMessage
    {
        public MaxFließgeschwindigkeitSimulationMessage(object msgObject, string helpindex) :
            base(
            msgObject,
            SimulationMessageType.Warning,
            Resources.DashboardItemFactory_Fließgeschwindigkeit_überschritten,
            helpindex)
        {
        }
    }
}
