/*
 * Pairs a medium with the connections found for it. ErmittleAnfangsAnschlüsse builds these groups
 * and drops those left without connections.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public class MediumAnschlüsse
    {
        public Medium Medium { get; private set; }
        public IEnumerable<Anschluss> Anschlüsse { get; private set; }

        public MediumAnschlüsse(Medium medium, IEnumerable<Anschluss> anschlüsse)
        {
            Medium = medium;
            Anschlüsse = anschlüsse;
        }
    }
}
