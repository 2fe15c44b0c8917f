/*
 * Describes a hydraulic network served by one pump, with a settable running number and operating
 * point, its circulation circuits and its fluid sections.
 */
using System.Collections.Generic;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Contracts
{
    public interface IHydraulischesNetz
    {
        int LaufendeNummer { get; set; }
        Pumpe Pumpe { get; }
        BetriebsPunkt BetriebsPunkt { get; set; }
        IEnumerable<IZirkulationsKreis> ZirkulationsKreise { get; }
        IEnumerable<FluidTeilstrecke> Teilstrecken { get; }
        /// <summary>
        /// The caller's comparer decides the order. The method returns nothing, so the effect is
        /// seen only through later reads of ZirkulationsKreise.
        /// </summary>
        void SortiereZirkulationsKreise(IComparer<IZirkulationsKreis> comparer);
    }
}
