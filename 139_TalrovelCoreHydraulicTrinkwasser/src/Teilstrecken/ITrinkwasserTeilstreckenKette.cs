/*
 * Adds a Teilstrecken sequence typed as TrinkwasserTeilstrecke to the ITeilstreckenKette contract.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;

public interface ITrinkwasserTeilstreckenKette : ITeilstreckenKette
{
    IEnumerable<TrinkwasserTeilstrecke> Teilstrecken { get; }
}
