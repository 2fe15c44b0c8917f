/*
 * Terminating component with one arrow-type hydraulic connection named "Anschluss". Its
 * characteristics are TerminierungsBauteilMerkmale, which start with zero flow and zero minimum
 * flow pressure. It hides the base Merkmale and Produkt behind other types, and ProduktNennweite
 * reads the product's nominal width. Setting a product that is also a two-connection component
 * copies that product's first connection geometry; any other product leaves the geometry
 * untouched.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;


using System.ComponentModel;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.Terminierungsbauteil)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.FeinfilterRueckfuehrMembran)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.FlockungsfilterRiro)]
    public class TerminierungsBauteil : EinzelVerbraucherMitEinemAnschluss , ITerminierungsBauteil
    {
        #region RuntimeMerkmale

        /// <summary>
        /// "new" only hides the base property: code typed as the base class still reads
        /// EinzelVerbraucherMerkmale, backed by the same object.
        /// </summary>
        [ReadOnly(true)]
        public new virtual TerminierungsBauteilMerkmale Merkmale
        {
            get => (TerminierungsBauteilMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        #endregion

        #region ConstructorLogic
        public TerminierungsBauteil() : base(new HydraulikAnschluss() { Name = "Anschluss" , Anschlusstyp = Anschlusstyp.Pfeilanschluss })
        {
            // Replaces the EinzelVerbraucherMerkmale that the base constructor created.
            Merkmale = new TerminierungsBauteilMerkmale();
        }
        #endregion

        #region TypNamen
        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Terminierungsbauteil };
        #endregion

        #region Produkteigenschaften

        public new IArmatur Produkt => base.Produkt;

        /// <summary>
        /// Hard cast: a null product gives null, but a product that is not an IArmaturMitNennweite
        /// throws.
        /// </summary>
        public int? ProduktNennweite => ((IArmaturMitNennweite)Produkt)?.Nennweite;

        public override void SetProdukt(IProdukt produkt)
        {
            //Produkt könnte NULL sein
            base.SetProdukt(produkt);

            // For a product that is not a two-connection component, the geometry stays as it was
            // and is not reset.
            if (produkt is IBauteilMitZweiAnschlüssen bauteilMitZweiAnschlüssen)
                Anschluss1.GeometrieDaten = bauteilMitZweiAnschlüssen.Anschluss1;
        }

        #endregion
    }
}
