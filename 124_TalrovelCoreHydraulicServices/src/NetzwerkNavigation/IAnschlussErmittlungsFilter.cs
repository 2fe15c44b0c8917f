/*
 * Contract with three queries over an IPipeNetwork, each returning MediumAnschlüsse groups. They
 * cover start connections that include unconnected parts, the connections of flow-path start
 * parts, and start connections for connected parts.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public interface IAnschlussErmittlungsFilter
    {
        IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsseAuchFürUnverbundeneBauteile(IPipeNetwork netzwerk);

        IEnumerable<MediumAnschlüsse> GetFließwegStartBauteilAnschlüsse(IPipeNetwork netzwerk);

        IEnumerable<MediumAnschlüsse> GetAnfangsAnschlüsseFürVerbundenenBauteile(IPipeNetwork netzwerk);
    }
}
