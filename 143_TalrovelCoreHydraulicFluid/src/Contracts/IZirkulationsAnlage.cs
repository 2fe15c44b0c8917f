/*
 * Aggregates a circulation system at several levels, from flow paths, circuits and hydraulic
 * networks down to fluid sections. It also exposes one generator, separate supply and return
 * media, and the operating case used for circulation.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Contracts
{
    /// <summary>
    /// Beschreibt eine Zirkulationsanlage.
    /// </summary>
    public interface IZirkulationsAnlage
    {
        IEnumerable<IFluidFließweg> Fließwege { get; }
        IThermischerErzeugerMitZirkulation ThermischerErzeuger { get; }
        IEnumerable<IZirkulationsKreis> ZirkulationsKreise { get; }
        IEnumerable<IHydraulischesNetz> HydraulischeNetze { get; }
        /// <summary>
        /// Unlike the other collection members this is an array, giving callers indexing and
        /// Length.
        /// </summary>
        FluidTeilstrecke[] Teilstrecken { get; }
        Medium VorlaufMedium { get; }
        Medium RücklaufMedium { get; }
        BetriebsFall ZirkulationsBetriebsFall { get; }
    }
}
