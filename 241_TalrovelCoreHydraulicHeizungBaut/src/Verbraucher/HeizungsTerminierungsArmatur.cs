/*
 * Models a terminating heating fitting with one connection, registered for three component kinds
 * and serving as the base of the fill fitting and the safety valve. It installs its own feature
 * type. When a product is set, it copies the product's connection geometry onto the single
 * connection, choosing the source by the product's interface type.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.HeizungsArmaturen;
    using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung2, componentKind.HeizungsTerminierungsArmatur)]
    [ComponentKind(componentTrade.Heizung2, componentKind.WandbrunnenarmaturHeizung)]
    [ComponentKind(componentTrade.Heizung2, componentKind.SystemtrennerArmatur)]
    public class HeizungsTerminierungsArmatur : HeizungsTerminierungsBauteil
    {
        public HeizungsTerminierungsArmatur()
            : base()
        {
            // This replaces the generic features set by the abstract base. Subclasses replace it
            // again with their own type.
            this.Merkmale = new HeizungsTerminierungsArmaturMerkmale();
        }

        public new HeizungsTerminierungsArmaturMerkmale Merkmale
        {
            get { return (HeizungsTerminierungsArmaturMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }


        public new IArmatur Produkt => (IArmatur)base.Produkt;

        public override int? ProduktNennweite => ((IArmaturMitNennweite)this.Produkt)?.Nennweite;
        
        public override string[] TypNamen => new string[] { Properties.Resources.BauteilTyp_Terminierungsbauteil };

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            
            // The interfaces are tested in order, so a product implementing several of them takes
            // its geometry from the first match: end-standing heating part, then tapping fitting,
            // then apparatus.
            if (produkt != null)
            {
                if (produkt is IEndständigesHeizungsBauteil heizungsArmatur)
                {
                    this.Anschluss1.GeometrieDaten = heizungsArmatur.AnschlussDaten;
                }
                else if (produkt is IEntnahmeArmatur entnahmeArmatur)
                {
                    this.Anschluss1.GeometrieDaten = entnahmeArmatur.Eingang;
                }
                else if (produkt is IApparat appArmatur)
                {
                    this.Anschluss1.GeometrieDaten = appArmatur.Anschluss1;
                }
                else
                {
                    // Any other product type raises an exception instead of leaving stale geometry
                    // in place.
                    throw new NotImplementedException( $"Produkttyp '{produkt.GetType().Name}' wird von {nameof(HeizungsTerminierungsArmatur)} noch nicht unterstützt.");
                }
            }
            else
            {
                // Clearing the product also clears the connection geometry.
                this.Anschluss1.GeometrieDaten = null;
            }
        }
    }
}
