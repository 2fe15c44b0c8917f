/*
 * Water meter section made of two internal parts: a shut-off valve that adds no pressure loss and
 * a meter sub-component. The section owns the shared state, which is its ApparatMerkmale and its
 * product. The meter part forwards Merkmale, Produkt and SetProdukt to the section, so sizing the
 * meter sets the product of the whole section. Setting a product also copies its two connection
 * geometries onto the section's own connections.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.BauteilLibrary.Attributes;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.WzStrecke
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Sanitär, componentKind.AO_Wasserzähler_Strecke)]
    public class WasserzählerStrecke : ReihenBauteil, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink
    {
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        public override string[] TypNamen => new[] {Resources.BauteilTyp_Wasserzähler};

        public override string BauteilKürzel => "WZ";

        public new ApparatMerkmale Merkmale
        {
            // This is a direct cast, so it throws if the base holds another characteristics type.
            get => (ApparatMerkmale) base.Merkmale;
            set => base.Merkmale = value;
        }

        public WzStreckeAbsperrVentil SegmentAbsperrung { get; }
        public WasserzählerUnterbauteil SegmentWasserzähler { get; }

        public WasserzählerStrecke()
        {
            // Each section starts with its own new ApparatMerkmale, which the meter part then
            // reads and writes through its parent.
            Merkmale = new ApparatMerkmale();
            SegmentAbsperrung = new WzStreckeAbsperrVentil();
            SegmentWasserzähler = new WasserzählerUnterbauteil(this);
            // The order is valve first, then meter.
            Einbauteile = new BauteilMitZweiAnschlüssen[] { SegmentAbsperrung, SegmentWasserzähler };
        }

        IProdukt IBauteilMitProdukt.Produkt => Produkt;

        /// <summary>
        /// This is a direct cast, so a base product that is not an IMessZähleinrichtung throws
        /// here, while a null product stays null.
        /// </summary>
        public new IMessZähleinrichtung Produkt => (IMessZähleinrichtung) base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // With a null product, the null-conditional operator leaves both geometries null. A
            // product that does not implement the two-connection interface makes the cast throw
            // InvalidCastException.
            Anschluss1.GeometrieDaten = ((Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen) Produkt)?.Anschluss1;
            Anschluss2.GeometrieDaten = ((Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen) Produkt)?.Anschluss2;
        }
    }

    /// <summary>
    /// Meter sub-component of a WasserzählerStrecke, marked for meter-specific sizing and exposed
    /// for product sizing. It holds only its parent and forwards its Merkmale, Produkt and
    /// SetProdukt to it.
    /// </summary>
    [Serializable]
    [ApparateDimensionierungsArt(ApparateDimensionierungsArt.ZählerSpezifisch)]
    public class WasserzählerUnterbauteil : Einbauteile.Apparate.Wasserzähler, IBauteilMitZuDimensionierendemProdukt
    {
        private readonly WasserzählerStrecke _parent;

        public new ApparatMerkmale Merkmale
        {
            get => _parent.Merkmale;
            set => _parent.Merkmale = value;
        }

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Wasserzähler };


        public WasserzählerUnterbauteil(WasserzählerStrecke parent)
        {
            _parent = parent;
        }

        IProdukt IBauteilMitProdukt.Produkt => Produkt;

        public new IMessZähleinrichtung Produkt => _parent.Produkt;

        /// <summary>
        /// This override does not call the base, so the product lands on the parent section, which
        /// also updates the section's connection geometries.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            _parent.SetProdukt(produkt);
        }
    }


    [Serializable]
    public class WzStreckeAbsperrVentil : Einbauteile.Ventile.AbsperrVentil
    {
        /// <summary>
        /// The valve always reports itself as full-bore.
        /// </summary>
        public override bool IstVollstromAbsperrventil => true;

        public override DruckVerlust BerechneDruckverlust(Common.Physics.Fluids.IFluid fluid, Common.Domaintypes.Hydraulik.Volumenstrom auslegungsVolumenstrom,
            Common.Domaintypes.Thermodynamik.Temperatur temperatur, Common.Domaintypes.Geometrie.Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
        {
            // The loss is zero for every fluid, flow, temperature, diameter and direction.
            return DruckVerlust.Zero;
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // Nothing to do
        }
    }
}
