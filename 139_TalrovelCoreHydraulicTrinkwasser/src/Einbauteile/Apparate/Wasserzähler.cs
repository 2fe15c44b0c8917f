/*
 * Models the water meter as an appliance whose product is read as a measuring device. It exposes
 * the nominal flow and the pressure loss at that flow for meter-specific sizing.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate
{
    [Serializable]
    [ComponentKind(componentTrade.Hydraulic, componentKind.Wasserzähler)]
    [BauteilRegistration()]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ZählerSpezifisch)]
    public class Wasserzähler : Apparat
    {
        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Wasserzähler };

        public override string BauteilKürzel => "WZ";

        /// <summary>
        /// Casts base.Produkt: a product of another type throws InvalidCastException, while null
        /// stays null.
        /// </summary>
        public new IMessZähleinrichtung Produkt => (IMessZähleinrichtung) base.Produkt;

        public Volumenstrom? NennDurchfluss
        {
            get
            {
                // A flow set in the characteristics takes precedence; otherwise the product's
                // nominal flow is used, and with neither the result is null.
                var festgelegterNenndurchfluss = Merkmale.FestgelegterNenndurchfluss;
                return festgelegterNenndurchfluss ?? Produkt?.NennVolumenstrom;
            }
        }

        public DruckVerlust? DruckVerlustBeiNennDurchfluss
        {
            get { return Produkt?.NennDruckverlust; }
        }
    }
}
