/*
 * Extends the fluid circulation loop with a separate list of ring supply sections and with the
 * return flow path, whose id is passed to the base as the loop id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    [Serializable]
    public class TrinkwasserZirkulationsKreis : ZirkulationsKreis, ITrinkwasserZirkulationsKreis
    {
        private readonly FluidTeilstrecke[] _ringVorlauf;

        public TrinkwasserZirkulationsKreis(IEnumerable<FluidTeilstrecke> vorlauf, IEnumerable<FluidTeilstrecke> ringVorlauf, IEnumerable<FluidTeilstrecke> rücklauf, IFluidSammelFließweg rücklaufFließweg) :
            base(vorlauf, rücklauf, rücklaufFließweg.Id)
        {
            // Copied into an array at construction, so later changes to the passed sequence do not
            // affect RingVorlauf.
            _ringVorlauf = ringVorlauf.ToArray();
            RücklaufFließweg = rücklaufFließweg;
        }

        public IEnumerable<FluidTeilstrecke> RingVorlauf => _ringVorlauf;

        public IFluidSammelFließweg RücklaufFließweg { get; }

        /// <summary>
        /// The explicit interface view casts the stored path and throws InvalidCastException if it
        /// does not implement ITrinkwasserZirkulationsRücklaufFließweg.
        /// </summary>
        ITrinkwasserZirkulationsRücklaufFließweg ITrinkwasserZirkulationsKreis.RücklaufFließweg => (ITrinkwasserZirkulationsRücklaufFließweg)RücklaufFließweg;

    }
}
