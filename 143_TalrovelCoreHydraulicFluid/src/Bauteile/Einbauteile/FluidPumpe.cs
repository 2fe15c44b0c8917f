/*
 * Narrows a pump component to an IPhysicalPump product. SetProdukt stores the product through the
 * base class and then copies the product's single connection geometry onto both connections.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Pumpen;
using System;

namespace Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class FluidPumpe : Pumpe
    {
        protected FluidPumpe() : base()
        {
            
        }
        protected FluidPumpe(AnschlussCollection anschlüsse) : base(anschlüsse)
        {
        }

        public new IPhysicalPump Produkt => (IPhysicalPump)this.Merkmale.EingestelltesPumpenProdukt.PhysicalPump;

        public override void SetProdukt(Material.TechnicalData.IProdukt produkt)
        {
            // A direct cast: null stays null, and a product of another type throws
            // InvalidCastException before anything is stored.
            var pumpe = (IPhysicalPump)produkt;

            base.SetProdukt(pumpe);
            // Both connections get the same pumpe.Anschluss geometry, and with a null product both
            // are set to null.
            this.Anschluss1.GeometrieDaten = pumpe?.Anschluss;
            Anschluss2.GeometrieDaten = pumpe?.Anschluss;
        }
    }
}
