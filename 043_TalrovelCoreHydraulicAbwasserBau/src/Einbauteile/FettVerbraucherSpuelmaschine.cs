/*
 * A dishwasher variant of the grease consumer, registered under its own component kind; it adds no
 * behaviour and inherits the urine-free "SW" connection from FettVerbraucher.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [ComponentKind(componentTrade.santInstallation,
        componentKind.FettverbraucherSpuelmaschine)]
    [BauteilRegistration]
    [Serializable]
    public class FettVerbraucherSpülmaschine : FettVerbraucher
    {
        public FettVerbraucherSpülmaschine() : base() { }
    }
}
