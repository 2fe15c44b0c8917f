/*
 * Contract that judges a pair of Teilstrecken, passed as first and second, and returns a bool.
 */
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    public interface ITeilstreckenVerkettungsValidierer
    {
        bool IsValid(Teilstrecke teilstrecke1, Teilstrecke teilstrecke2);
    }
}
