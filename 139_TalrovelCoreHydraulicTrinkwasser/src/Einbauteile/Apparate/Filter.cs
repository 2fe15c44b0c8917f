/*
 * Registers the filter as a hydraulic appliance that inherits its whole pressure-loss calculation
 * from Apparat. The attribute selects filter-specific sizing, and the class only supplies its type
 * name and the fixed short code FIL.
 */
using System;

using Talrovel.Core.BauteilLibrary.Attributes;

using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.Filter)]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.FilterSpezifisch)]
    public class Filter : Apparat
    {
        public override string[] TypNamen => new string[]
        {
            Properties.Resources.Filter_TypNamen_Filter
        };

        public override string BauteilKürzel => "FIL";
    }
}
