/*
 * Models a two-port component whose pressure loss comes from its product's data rather than from a
 * zeta value. The product is exposed as IArmaturMitNennweitenAbhängigenDruckverlust only when the
 * component has no ParentBauteil; a nested component reports no product, so its loss is zero.
 * SetProdukt copies the product's port geometry onto Anschluss1 and Anschluss2 after the base has
 * stored the product.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ComponentKind(componentTrade.Trinkwasser,componentKind.TrinkwasserRueflussverhinderer)]
    public class Rückflussverhinderer : BauteilMitZweiAnschlüssen<VentilMerkmale>,
        IRückflussverhinderer,
        IEinzelWiderstandOhneZetaWert
    {
        public override string[] TypNamen =>
            new string[] { Properties.Resources.BauteilTyp_Rückflussverhinderer };

        public Rückflussverhinderer()
        {
            Anschluss1.Anschlusstyp = Anschlusstyp.Eingang;
            Anschluss2.Anschlusstyp = Anschlusstyp.Ausgang;
        }
       
        /// <summary>
        /// Only the flow is used. Fluid, temperature, diameter and flow direction are accepted for
        /// the interface but ignored.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(
           IFluid fluid,
           Volumenstrom auslegungsVolumenstrom,
           Temperatur temperatur,
           Durchmesser innenDurchMesser,
           Fließrichtung teilstreckenFließrichtung)
        {
            // With no product, either because none is set or because a ParentBauteil is present,
            // the null-conditional chain falls back to DruckVerlust.Zero.
            return DruckverlustBerechnung?.BerechneDruckverlust(auslegungsVolumenstrom)
                   ?? DruckVerlust.Zero;
        }

        public Material.TechnicalData
            .IArmaturMitNennweitenAbhängigenDruckverlust DruckverlustBerechnung => Produkt;

        public new Material.TechnicalData.IArmaturMitNennweitenAbhängigenDruckverlust Produkt
        {
            get
            {
                // A child component returns null even when a product was set, which suppresses its
                // loss calculation and its Kennlinie.
                if (ParentBauteil != null)
                {
                    return null;
                }
                // Throws InvalidCastException if the stored product does not implement this
                // interface.
                return (Material.TechnicalData.IArmaturMitNennweitenAbhängigenDruckverlust)base.Produkt;
            }
        }

        /// <summary>
        /// A null product yields null, but a product lacking IVentilMitKennlinie makes the direct
        /// cast throw InvalidCastException.
        /// </summary>
        public DatenReihe<Volumenstrom, DruckVerlust> Kennlinie 
            => ((Material.TechnicalData.TrinkwasserArmaturen.IVentilMitKennlinie)DruckverlustBerechnung)?.Kennlinie;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Reads through the Produkt getter, so with a ParentBauteil the port geometry is set
            // to null. A product lacking IBauteilMitZweiAnschlüssen makes the cast throw.
            Anschluss1.GeometrieDaten = ((Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)
                ?.Anschluss1;
            Anschluss2.GeometrieDaten = ((Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen)Produkt)
                ?.Anschluss2;
        }

    }
}
