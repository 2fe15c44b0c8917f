/*
 * Models a pressure reducer as a pressure-regulating series part whose product supplies both the
 * connection geometry and the part's own pressure loss. SetProdukt stores the product through the
 * base class and then copies its two connection geometries onto Anschluss1 and Anschluss2.
 * GetKvDruckVerlust asks the same product for the loss at a given flow. The feature class sets
 * reducer defaults: no readjusting of the booster, a fixed minimum supply pressure on the start
 * part and zero minimum flow pressure on the consumer side.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.TRINKWASSER, componentKind.DRUCKMINDERER)]
    [ComponentKind(componentTrade.TRINKWASSER, componentKind.DRUCKMINDERVENTIL)]
    public class DruckMinderer : DruckRegulierungsEinheit
    {
        public override string BauteilKürzel => "DM";

        public DruckMinderer()
        {
            Merkmale = new DruckMindererMerkmale();
            Verbraucher.MaximalerRuheDruck = Druck.FromHPa(100000);
        }

        public override string[] TypNamen
        {
            get
            {
                return new[]
                {
                    Resources.BauteilTyp_Druckminderer,
                };
            }
        }

        public override bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln => DruckMindererMerkmale.DefaultMindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;

        /// <summary>
        /// Casts the stored product, so a product that is not an IDruckminderer makes this getter
        /// throw InvalidCastException.
        /// </summary>
        public new IDruckminderer Produkt => (IDruckminderer) base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            // The base call must come first because the geometry below is read back through
            // Produkt. A null product leaves both geometries null, while a product that is not
            // IBauteilMitZweiAnschlüssen throws on the cast.
            base.SetProdukt(produkt);

            Anschluss1.GeometrieDaten = ((IBauteilMitZweiAnschlüssen) Produkt)?.Anschluss1;
            Anschluss2.GeometrieDaten = ((IBauteilMitZweiAnschlüssen) Produkt)?.Anschluss2;
        }

        /// <summary>
        /// Gibt den Druckverlust durch den Druckminderer selbst zurück
        /// </summary>
        /// <returns>Druckverlust durch den Druckminderer</returns>
        public virtual DruckVerlust GetKvDruckVerlust(Volumenstrom volumenstrom)
        {
            // Returns DruckVerlust.Zero when no product is set; a set product that does not
            // implement IBerechneDruckverlustAble throws InvalidCastException.
            return ((IBerechneDruckverlustAble) Produkt)?.BerechneDruckverlust(volumenstrom) ?? DruckVerlust.Zero;
        }
    }

    [Serializable]
    public class DruckMindererMerkmale : DruckRegulierungsEinheitMerkmale
    {
        public static readonly bool DefaultMindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = false;

        public static readonly Druck DefaultAusgangsDruck = Druck.FromHPa(4000);

        public DruckMindererMerkmale()
        {
            StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = DefaultMindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
            // The start part begins with DefaultAusgangsDruck as its minimum supply pressure, and
            // the consumer side requires no flow pressure.
            StartBauteil.MindestVersorgungsdruck = DefaultAusgangsDruck;
            EinzelVerbraucher.ZapfStelle.MindestFließDruck = Druck.Zero;
        }
    }
}
