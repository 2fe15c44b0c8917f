/*
 * A section of a vacuum drainage network that adds no members;
 * AbwasserTeilstrecke.CreateAbwasserTeilstrecke returns it for Medium.Vakuum and
 * Medium.Vakuumwasser.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken
{
    /// <summary>
    /// Teilstrecke einer Vakuumentwässerung.
    /// </summary>
    [Serializable]
    public class VakuumTeilstrecke : AbwasserTeilstrecke
    {
        /// <summary>
        /// Adds nothing to the base constructor, so the section gets the same drainage features.
        /// </summary>
        public VakuumTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangVonBauteilAnStartNode, Anschluss ausgangVonBauteilAnStartNode, Anschluss eingangVonBauteilAnEndNode, Anschluss ausgangVonBauteilAnEndNode, string idVonVorgängerTeilstrecke)
            : base(einbauteile, medium, eingangVonBauteilAnStartNode, ausgangVonBauteilAnStartNode, eingangVonBauteilAnEndNode, ausgangVonBauteilAnEndNode, idVonVorgängerTeilstrecke)
        {
        }
    }
}
