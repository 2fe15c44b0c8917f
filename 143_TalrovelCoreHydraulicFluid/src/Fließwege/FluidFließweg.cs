/*
 * Abstract base for a dimensioned flow path whose sections are fluid sections. It carries an
 * available pipe-friction pressure difference and a flag that marks it as not dimensionable, both
 * set from outside. It also turns a pressure difference into a loss per meter of path length,
 * while subclasses supply the remaining pressure figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Fluid.Fließwege
{
    [System.Serializable]
    public abstract class FluidFließweg : AusgelegterFließweg, IFluidFließweg
    {
        protected FluidFließweg(BasisFließweg fließweg) : base(fließweg)
        {
        }

        /// <summary>
        /// Cast fails during enumeration if any section of the wrapped path is not a
        /// FluidTeilstrecke.
        /// </summary>
        IEnumerable<FluidTeilstrecke> IFluidFließweg.Teilstrecken => Fließweg.Teilstrecken.Cast<FluidTeilstrecke>();

        public Druck VerfügbareRohrreibungsDruckdifferenz { get; set; }

        public bool IstNichtDimensionierbar { get; set; }

        public abstract Druck GetDruckverlustOhneRohreUndZetaWerte();

        public abstract ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke);

        public DruckVerlust BerechneVerfügbarenDruckVerlustProMeter(Druck druckDifferenz)
        {
            // A zero length would divide by zero, so it is rejected first; otherwise 300 hPa over
            // a 50 m path gives 6 hPa per meter.
            if (Länge == Länge.Zero) { throw new InvalidFließwegException(this, DitaTextFactory.DruckgefaelleKannNichtBerechnetWerden(), null); }
            return DruckVerlust.FromHPa(druckDifferenz.InHPa / Länge.InMeter);
        }

        public abstract Druck GetÜberschüssigenDruck();
    }
}
