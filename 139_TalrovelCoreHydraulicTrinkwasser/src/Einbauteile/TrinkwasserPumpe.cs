/*
 * Registers a drinking-water circulation pump for the HWSA trade as a FluidPumpe subclass whose
 * two constructors pass straight to the base.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.HWSA, componentKind.CirculationPump2)]
    public class TrinkwasserPumpe : FluidPumpe
    {
        /// <summary>
        /// Marks the parameterless constructor for Unity, which would otherwise choose the
        /// constructor with the most parameters.
        /// </summary>
        [InjectionConstructor]
        public TrinkwasserPumpe() : base()
        {
        }

        public TrinkwasserPumpe(AnschlussCollection anschlüsse) : base(anschlüsse)
        {
        }
    }

}
