/*
 * Registers the vent endpoint component kind on top of LüftungsStartBauteil and adds only its
 * display type name; all connection and product handling is inherited.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [ComponentKind(componentTrade.santInstallation, componentKind.LueftungsEndpunkt)]
    [BauteilRegistration]
    [Serializable]
    public class Lüftungsendpunkt : LüftungsStartBauteil
    {
        /// <summary>
        /// A new one-element array is built on every read, so callers never share or alter one
        /// instance.
        /// </summary>
        public override string[] TypNamen => new[] {Resources.BauteilTyp_Lüftungshaube };

        public Lüftungsendpunkt() : base() { }
    }
}
