/*
 * Contract for visiting the media of an IPipeNetwork; unconnected built-in parts are included
 * unless false is passed.
 */
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.Debugging
{
    public interface INetworkDumper
    {
        void BesucheAlleMedien(IPipeNetwork netzwerk, bool besucheUnverbundeneEinbauteile = true);
    }
}
