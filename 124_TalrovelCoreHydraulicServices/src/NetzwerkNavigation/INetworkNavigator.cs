/*
 * Navigator contract that lists the connections linked to a starting Anschluss and tries to step
 * to another Anschluss of the same Einbauteil.
 */
using System.Collections.Generic;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public interface INetworkNavigator
    {
        IEnumerable<Anschluss> GetVerbundeneAnschlüsse(Anschluss startAnschluss);
        Anschluss TryNavigiereZuAnderenAnschlussVonEinbauteil(Anschluss anschluss);
        bool IstSammelNetzwerkNavigator { get; }
    }
}
