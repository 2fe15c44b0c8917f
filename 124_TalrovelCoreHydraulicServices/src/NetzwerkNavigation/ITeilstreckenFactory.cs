/*
 * Generic factory that builds a Teilstrecke subtype T from an array of Einbauteile and a medium.
 * It also takes the entry and exit connections of the first and last part, plus the predecessor's
 * Teilstrecken id.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.NetzwerkNavigation
{
    public interface ITeilstreckenFactory<T> where T : Teilstrecke
    {
        T CreateTeilstrecke(Einbauteil[] einbauteile, Medium medium, Anschluss eingangErstesBauteil, Anschluss ausgangErstesBauteil, Anschluss eingangLetztesBauteil, Anschluss ausgangLetztesBauteil, string vorgängerTeilstreckeTeilstreckenId);
    }
}
