/*
 * Models a safety separation station, a series component for drinking water whose product can only
 * be set together with a pump product, through the product determination service named in its
 * attributes. The ordinary SetProdukt throws. Instead, the service resolves the station product
 * from a data link and then the pump product from that station product's own link, and passes both
 * to SetProduktInklusivePumpe. That method stores the product, copies its two connection
 * geometries onto the component's connections and sets the pump's configured physical pump. The
 * delivery flow is read from the consumer's tap point.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using System;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<SicherheitstrennstationPumpenProduktErmittlungsService>))]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Trinkwasser, componentKind.Sicherheitstrennstation)]
    public class Sicherheitstrennstation : Trennstation, IBauteilMitZuDimensionierendemProdukt, IBauteilMitDatanormLink
    {
        public override string[] TypNamen
        {
            get
            {
                return new[] { "Sicherheitstrennstation" };
            }
        }

        /// <summary>
        /// Casts the stored base product, so an assigned product that is not an
        /// ISicherheitsTrennstation makes this getter throw InvalidCastException.
        /// </summary>
        public new ISicherheitsTrennstation Produkt
        {
            get
            {
                return (ISicherheitsTrennstation)base.Produkt;
            }
        }

        public new SicherheitstrennstationMerkmale Merkmale
        {
            get { return (SicherheitstrennstationMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Fixes the medium to low-pressure water; the base constructor also receives the code
        /// "NPW".
        /// </summary>
        public Sicherheitstrennstation() : base(Talrovel.Common.Domaintypes.Hydraulik.Medium.WasserNiederdruck, "NPW")
        {
            // Replaces the base features with the station-specific type so that the cast in the
            // Merkmale getter succeeds.
            this.Merkmale = new SicherheitstrennstationMerkmale();
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // Blocks direct assignment so a station product is never set without its pump; callers
            // go through SicherheitstrennstationPumpenProduktErmittlungsService instead.
            throw new InvalidOperationException("Um das Produkt einer 'Sicherheitstrennstation' zu setzen muss der 'IProduktErmittlungsService' verwendet werden.");
        }

        public void SetProduktInklusivePumpe(ISicherheitsTrennstation produkt, IPhysicalPump pumpenProdukt)
        {
            base.SetProdukt(produkt);
            ((Einbauteil)this).Anschluss1.GeometrieDaten = produkt?.Anschluss1;
            this.Anschluss2.GeometrieDaten = produkt?.Anschluss2;
            // Walks Pumpe, its Merkmale and EingestelltesPumpenProdukt, so each of these must
            // already exist when this is called.
            Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pumpenProdukt;
        }

        /// <summary>
        /// Delivery flow equals the flow of the consumer's tap point, and is null whenever that
        /// flow is null.
        /// </summary>
        public override Volumenstrom? Förderstrom => this.Verbraucher.Merkmale.ZapfStelle.Volumenstrom;
    }

    public class SicherheitstrennstationPumpenProduktErmittlungsService : IProduktErmittlungsService
    {
        /// <summary>
        /// Accepts only a Sicherheitstrennstation and throws ArgumentException for any other
        /// component.
        /// </summary>
        public void SetProdukt(ITechnischeDatenRepository technischeDatenRepository, IBauteilMitDatanormLink bauteil, DatanormLink datanormLink)
        {
            var sicherheitstrennstation = bauteil as Sicherheitstrennstation;
            if (sicherheitstrennstation == null)
            {
                throw new ArgumentException("Service 'SicherheitstrennstationPumpenProduktErmittlungsService' darf nur für Bauteile vom Typ 'Sicherheitstrennstation' aufgerufen werden.");
            }
            
            ISicherheitsTrennstation trennstationsProdukt = null;
            IPhysicalPump pumpenProdukt = null;
            // With a null link both products stay null, so the call below clears the product, the
            // connection geometries and the pump.
            if (datanormLink != null)
            {
                trennstationsProdukt = sicherheitstrennstation.GetProdukt<ISicherheitsTrennstation>(technischeDatenRepository, datanormLink);
                // The pump is looked up with the station product's own link, not the passed one,
                // so this relies on the station lookup having returned a product.
                pumpenProdukt = sicherheitstrennstation.GetProdukt<IPhysicalPump>(technischeDatenRepository, trennstationsProdukt.DatanormLink);
            }

            sicherheitstrennstation.SetProduktInklusivePumpe(trennstationsProdukt, pumpenProdukt);
        }
    }
}
