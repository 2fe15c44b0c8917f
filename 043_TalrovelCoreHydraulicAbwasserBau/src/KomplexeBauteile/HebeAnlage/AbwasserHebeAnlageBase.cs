/*
 * Serves as the common base for lifting stations. It builds an inlet segment and a pump outlet
 * segment, each with one external and one internal connection, exposes the external ones as the
 * component's connections and joins the internal ones in a single internal node. Setting a product
 * casts it to ILiftingStation, links it to the pump segment's set product and copies inlet and
 * pressure-line geometry onto the external connections. The closing region stores pressure-loss
 * parts and pumping flows for the pressure line and derives a total loss and an effective pump
 * flow from them. Subclasses may replace the parts, connections and node after this constructor
 * has run.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    [Serializable]
    public abstract class AbwasserHebeAnlageBase : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt,
        IBauteilMitProdukt, IHatHebeAnlagenVolumenstrom
    {
        /// <summary>
        /// Velocity bounds for the pressure pipe run from 0.7 to 2.3 m/s. They are static, so every
        /// station shares one pair.
        /// </summary>
        public static StrömungsGeschwindigkeit MinimaleStrömungsGeschwindigkeitDruckrohr
            = StrömungsGeschwindigkeit.FromMeterProSec(.7);

        public static StrömungsGeschwindigkeit MaximaleStrömungsGeschwindigkeitDruckrohr
            = StrömungsGeschwindigkeit.FromMeterProSec(2.3);

        public AbwasserHebeAnlagenSegment AbwasserEingang { get; }
        public AbwasserHebeAnlagenPumpe PumpenAusgang { get; }

        /// <summary>
        /// Virtual so a subclass can supply the usable volume another way; here it is null while no
        /// product is set.
        /// </summary>
        public virtual Volumen? NutzVolumen => Produkt?.NutzVolumen;

        /// <summary>
        /// The pump segment's representative stands for the whole station.
        /// </summary>
        public override Einbauteil Repräsentant => PumpenAusgang.Repräsentant;

        protected AbwasserHebeAnlageBase() : this("sw-in", "sw-out", Medium.Schmutzwasser, Medium.Schmutzwasser) { }

        protected AbwasserHebeAnlageBase(
            String anschlussNameAwEingang, String anschlussNameAwAusgang, Medium mediumAwEingang,
            Medium mediumAwAusgang
        )
        {
            // Each segment receives the station as its parent and later uses the parent's display
            // name in its description text.
            var thisAsParent = this;
            AbwasserEingang = new AbwasserHebeAnlagenSegment(
                thisAsParent, new ZweiVerbundeneAnschlüsse<AbwasserAnschluss>(
                    new AbwasserAnschluss(Anschlusstyp.Extern)
                    {
                        Name = anschlussNameAwEingang,
                        Medium = mediumAwEingang
                    }, new AbwasserAnschluss(Anschlusstyp.Internalanschluss)
                    {
                        Name = "sw-in-int",
                        Medium = mediumAwEingang
                    }
                )
            );
            var thisAsParent1 = this;
            // As in the inlet, the first connection is external and carries the outlet name; the
            // second joins the internal node below.
            PumpenAusgang = new AbwasserHebeAnlagenPumpe(
                thisAsParent1, new ZweiVerbundeneAnschlüsse<AbwasserAnschluss>(
                    new AbwasserAnschluss(Anschlusstyp.Extern)
                    {
                        Name = anschlussNameAwAusgang,
                        Medium = mediumAwAusgang
                    },
                    new AbwasserAnschluss(Anschlusstyp.Internalanschluss)
                    {
                        Name = "sw-out-int",
                        Medium = mediumAwAusgang
                    }
                )
            );

            Einbauteile = new Einbauteil[]
            {
                AbwasserEingang,
                PumpenAusgang
            };

            // Only each segment's external connection (Anschluss1) faces the network.
            Anschlüsse = new AnschlussCollection(AbwasserEingang.Anschluss1, PumpenAusgang.Anschluss1);

            // The two internal connections (Anschluss2) share one internal node named "aha".
            InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode("aha", AbwasserEingang.Anschluss2, PumpenAusgang.Anschluss2)
            };
            Merkmale = new BauteilMerkmale();
        }

        /// <summary>
        /// A connection on the internal node reports the position of the external inlet's network
        /// node, or null if that inlet has no node; every other connection uses the base position.
        /// InterneKnoten.First() needs at least one internal node, and each constructor shown
        /// creates one.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
            => InterneKnoten.First() == anschluss.Node ? AbwasserEingang.Anschluss1.Node?.Position : base.GetAnschlussPosition(anschluss);

        public override void SetProdukt(IProdukt produkt)
        {
            // A null product casts to null and clears the pump link and both geometries. A product
            // that is not an ILiftingStation throws InvalidCastException before anything is
            // changed.
            var pump = (ILiftingStation)produkt;
            base.SetProdukt(pump);
            // The pump segment's set pump product is pointed at the chosen station as its physical
            // pump.
            PumpenAusgang.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pump;
            AbwasserEingang.Anschluss1.GeometrieDaten = pump?.AnschlussSchmutzwasser;
            PumpenAusgang.Anschluss1.GeometrieDaten = pump?.AnschlussDruckleitung;
        }

        public ILiftingStation Produkt => (ILiftingStation)base.Produkt;

        public override void ClearArtikel()
        {
            base.ClearArtikel();
            // The pump segment holds its own article, so it is cleared too.
            PumpenAusgang.ClearArtikel();
        }

        #region IHatHebeAnlagenVolumenstrom

        public DruckVerlust? GeodätischerDruckVerlust { get; set; }
        public DruckVerlust? FormstückeDruckVerlust { get; set; }
        public DruckVerlust? RohrreibungsDruckVerlust { get; set; }

        /// <summary>
        /// The total is the geodetic, fitting and pipe-friction loss added together; for example,
        /// 1.5 + 0.3 + 0.2 gives 2.0 in the same unit. If any of the three is null, the total is
        /// null rather than a partial sum.
        /// </summary>
        public DruckVerlust? GesamtDruckVerlustDruckleitung
        {
            get
            {
                if (GeodätischerDruckVerlust == null || FormstückeDruckVerlust == null ||
                    RohrreibungsDruckVerlust == null)
                {
                    return null;
                }

                return GeodätischerDruckVerlust.Value + FormstückeDruckVerlust.Value +
                       RohrreibungsDruckVerlust.Value;
            }
        }

        public Volumenstrom? SollFörderstrom { get; set; }
        public Volumenstrom? IstFörderstrom { get; set; }
        public Volumenstrom? MinimalerFörderVolumenstrom { get; set; }
        public Volumenstrom? MaximalerFörderVolumenstrom { get; set; }

        public Volumenstrom? PumpenVolumenstrom
        {
            // The actual flow takes precedence over the target flow; the result is null only when
            // both are null.
            get => IstFörderstrom ?? SollFörderstrom;
        }

        #endregion
    }
}
