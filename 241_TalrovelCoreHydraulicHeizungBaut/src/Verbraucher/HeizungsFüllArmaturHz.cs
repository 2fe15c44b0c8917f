/*
 * Models a heating fill fitting, registered under two component kinds and built on the terminating
 * fitting. Its constructor installs its own feature type and names the single connection "HZ". Its
 * Produkt view expects a tapping-fitting product.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Persistence;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung2, componentKind.HeizungsFüllArmaturHz)]
    [ComponentKind(componentTrade.Heizung2, componentKind.HeizungsFüllArmaturHzMitOurisol)]
    public class HeizungsFüllArmaturHz : HeizungsTerminierungsArmatur
    {
        public new HeizungsFüllArmaturHzMerkmale Merkmale => (HeizungsFüllArmaturHzMerkmale)base.Merkmale;
        public new IEntnahmeArmatur Produkt => (IEntnahmeArmatur)base.Produkt;

        public HeizungsFüllArmaturHz()
            : base()
        {
            // This replaces the feature object that the base constructors created, so the narrowed
            // Merkmale cast above can succeed.
            base.Merkmale = new HeizungsFüllArmaturHzMerkmale();

            Anschluss1.Name = "HZ";
        }
    }
}
