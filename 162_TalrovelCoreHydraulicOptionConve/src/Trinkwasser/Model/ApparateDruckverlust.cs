/*
 * Stores the maximum pressure loss allowed for one fixture type. MaximalerDruckVerlustInHPa is a
 * hectopascal view of the same value: reading converts it out, and writing replaces it.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Apparatetyp = Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.ApparateTyp;
namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class
    ApparateDruckverlust
    {
        public Apparatetyp ApparateTyp { get; set; }

        public DruckVerlust MaximalerDruckVerlust { get; set; }

        public double MaximalerDruckVerlustInHPa
        {
            get => MaximalerDruckVerlust.InHPa;
            set => MaximalerDruckVerlust = DruckVerlust.FromHPa(value);
        }
    }
}
