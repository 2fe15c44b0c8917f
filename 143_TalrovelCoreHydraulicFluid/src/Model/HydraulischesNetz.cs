/*
 * Groups a pump with its circulation circuits into one network that is identified by a running
 * number and carries an operating point. The circuit array is copied from the constructor
 * argument, and only SortiereZirkulationsKreise replaces it afterwards. Teilstrecken is recomputed
 * on every read from the current circuits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Fluid.Model
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{LaufendeNummer} - Pumpe: {Pumpe.HauptBauteil.ObjectId}")]
    public class HydraulischesNetz : IHydraulischesNetz
    {
        public int LaufendeNummer { get; set; }
        public Pumpe Pumpe { get; }
        public BetriebsPunkt BetriebsPunkt { get; set; }
        public IZirkulationsKreis[] ZirkulationsKreise { get; private set; }

        /// <summary>
        /// Segments shared by several circuits are yielded once, using the default equality of
        /// FluidTeilstrecke, in first-seen circuit order.
        /// </summary>
        public IEnumerable<FluidTeilstrecke> Teilstrecken => ZirkulationsKreise
            .SelectMany(zk => zk.Teilstrecken)
            .Distinct();

        /// <summary>
        /// Sorts a copy and then swaps in a new array, so callers that hold the old array keep the
        /// previous order. List.Sort is not stable, so circuits that compare equal may change
        /// places.
        /// </summary>
        public void SortiereZirkulationsKreise(IComparer<IZirkulationsKreis> comparer)
        {
            var liste = new List<IZirkulationsKreis>(ZirkulationsKreise);
            liste.Sort(comparer);
            ZirkulationsKreise = liste.ToArray();
        }

        /// <summary>
        /// The interface sees the same array, typed as a sequence.
        /// </summary>
        IEnumerable<IZirkulationsKreis> IHydraulischesNetz.ZirkulationsKreise => ZirkulationsKreise;

        public HydraulischesNetz(int laufendeNummer, Pumpe pumpe, IEnumerable<IZirkulationsKreis> zirkulationsKreise)
        {
            Pumpe = pumpe;
            LaufendeNummer = laufendeNummer;
            // ToArray takes a snapshot, so later changes to the source sequence do not reach the
            // network.
            ZirkulationsKreise = zirkulationsKreise.ToArray();
        }
    }
}
