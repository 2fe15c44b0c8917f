/*
 * Chain of drinking-water pipe sections. The constructor hands the sections to the generic
 * TeilstreckenKette base, and ITrinkwasserTeilstreckenKette exposes the base's Teilstrecken
 * unchanged.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken
{
    public class TrinkwasserTeilstreckenKette : TeilstreckenKette<TrinkwasserTeilstrecke>, ITrinkwasserTeilstreckenKette
    {
        public TrinkwasserTeilstreckenKette(IEnumerable<TrinkwasserTeilstrecke> teilstrecken) : base(teilstrecken)
        {

        }

        IEnumerable<TrinkwasserTeilstrecke> ITrinkwasserTeilstreckenKette.Teilstrecken => base.Teilstrecken;
    }
}
