/*
 * Registers the drinking-water membrane expansion vessel as a hydraulic component whose pressure
 * loss comes from VentilMitBerechnetemZetaWert. It adds only a type name, and its attribute lets
 * product selection choose a smaller nominal size.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.TrinkwasserMembranAusdehnungsGefäß)]
    [BauteilRegistration()]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    public class TrinkwasserMembranAusdehnungsGefäß : VentilMitBerechnetemZetaWert
    {
        public override string[] TypNamen => new string[]
        {
            Properties.Resources.BauteilTyp_Membranausdehnungsgefäß,
        };
    }
}
