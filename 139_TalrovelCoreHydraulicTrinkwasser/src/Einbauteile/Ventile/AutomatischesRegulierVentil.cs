/*
 * Registers a regulating valve type whose product is needed for sizing. It narrows Produkt to
 * IDrosselArmaturAutomatisch and supplies its type name. All hydraulic behaviour comes from
 * AutomatischesRegulierVentilBase and RegulierVentil.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.TrinkwasserAutomatischesRegulierventil)]
    public class AutomatischesRegulierVentil : AutomatischesRegulierVentilBase
    {
        /// <summary>
        /// The as cast yields null instead of throwing when no product is set or the product does
        /// not implement IDrosselArmaturAutomatisch, so callers must check for null.
        /// </summary>
        public new IDrosselArmaturAutomatisch Produkt => base.Produkt 
                as IDrosselArmaturAutomatisch;

        public override string[] TypNamen => new string[]
            { Properties.Resources.BauteilTyp_Regulierventil_thermisch };
    }
}
