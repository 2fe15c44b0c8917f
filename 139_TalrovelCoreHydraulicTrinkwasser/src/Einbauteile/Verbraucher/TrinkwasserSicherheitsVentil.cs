/*
 * Defines the drinking-water safety valve as a terminating component with its own characteristics
 * type. The geometry of its first connection is taken from the assigned product when that product
 * is an ISicherheitsVentil.
 */
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System;
using System.ComponentModel;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.HE_SicherheitsArmatur)]
    public class TrinkwasserSicherheitsVentil : TerminierungsBauteil
    {
        [ReadOnly(true)]
        public virtual TrinkwasserSicherheitsVentilMerkmale Merkmale
        {
            // The hard cast throws InvalidCastException if base.Merkmale holds another type; the
            // constructor and the typed setter keep it a TrinkwasserSicherheitsVentilMerkmale.
            get { return (TrinkwasserSicherheitsVentilMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public TrinkwasserSicherheitsVentil()
        {
            Merkmale = new TrinkwasserSicherheitsVentilMerkmale();
        }

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Any other product type leaves the geometry of Anschluss1 unchanged rather than
            // clearing it.
            var sicherheitsVentil = produkt as ISicherheitsVentil;
            if (sicherheitsVentil != null)
                Anschluss1.GeometrieDaten = sicherheitsVentil.AnschlussDaten;
        }
    }
}
