/*
 * Defines a category 5 safety separation station as a composite component with a cold and a warm
 * inlet that join, pass through a start segment and leave through a pump. The constructor builds
 * the four inner segments and exposes the two inlets and the pump outlet as the outer connections.
 * The remaining connections are linked through two internal nodes. The product cannot be set
 * directly. The attached service looks up the station product by its Datanorm link, finds the pump
 * through the station product's own link, and passes both to SetProduktInklusivePumpe.
 * OnDeserialize rebuilds the inlet adapters after loading.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Trennstationen;
using Talrovel.Core.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Pumpen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
    /// <summary>
    /// The attributes register the component kind, name the service that determines its product and
    /// mark that product as needed for sizing.
    /// </summary>
    [ComponentKind(componentTrade.Trinkwasser_Kaeltewasser, componentKind.Sicherheitstrennstation_5)]
    [ProduktErmittlungsService(typeof (ProduktErmittlungsServiceFactory<SicherheitstrennstationPumpenProduktErmittlungsService>))]
    [ProduktWirdFürDimensionierungGebraucht]
    [BauteilRegistration]
    [Serializable]
    public class FK5_2Zuläufe : KomplexesBauteil, IDeserializable, IBauteilMitFixemProdukt, IFK5Bauteil, ISicherheitsTrennstationBauteil, IDruckRegulierungsEinheit
    {
        public override string[] TypNamen => new[] {Resources.BauteilTyp_Sicherheitstrennstation_Kategorie_5};

        public FK5VerbraucherSegment Verbraucher1 { get; }
        public FK5VerbraucherSegment Verbraucher2 { get; }

        /// <summary>
        /// A new array is created on each read and holds both inlet segments, inlet 1 first.
        /// </summary>
        public IDruckRegulierungsVerbraucher[] Verbraucher
            => new IDruckRegulierungsVerbraucher[] { Verbraucher1, Verbraucher2 };

        IStartBauteil IDruckRegulierungsEinheit.StartBauteil => StartBauteil;

        DruckRegulierungsEinheitMerkmale IDruckRegulierungsEinheit.Merkmale => Merkmale;

        public bool DefaultWertFürNachRegelnDerDruckerhöhungErmitteln => false;

        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        public FK5StartBauteilSegment StartBauteil { get; }
        public Pumpe Pumpe { get; }

        /// <summary>
        /// The cast throws if the base product is something other than a safety separation station;
        /// a null product stays null.
        /// </summary>
        public new ISicherheitsTrennstation Produkt => (ISicherheitsTrennstation)base.Produkt;

        public FK5Merkmale Merkmale
        {
            get => (FK5Merkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public Anschluss EingangZulauf1 { get; }
        public Anschluss EingangZulauf2 { get; }
        public Anschluss Ausgang { get; }

        public FK5_2Zuläufe()
        {
            // The characteristics are assigned first so that the adapter delegates built below
            // find an FK5Merkmale whenever they read Merkmale.
            Merkmale = new FK5Merkmale();

            // Inlet 1 is the cold-water inlet. Its outer connection Zulauf1 faces the network, and
            // its inner connection joins node sts1. The adapter gets a delegate that returns the
            // station's Merkmale at the time it is called.
            Verbraucher1 = new FK5VerbraucherSegment(this, new Fk5MermaleToEinzelVerbraucherMerkmaleAdapter(() => Merkmale),
                                            new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(new TrinkwasserAnschluss
                                            {
                                                Anschlusstyp = Anschlusstyp.Außen,
                                                Name = "Zulauf1",
                                                Medium = Medium.Kalt
                                            }, new TrinkwasserAnschluss
                                            {
                                                Anschlusstyp = Anschlusstyp.Innen,
                                                Name = "Zulauf1_int",
                                                Medium = Medium.Kalt
                                            }))
            {
                Name = $"STS:Zulauf1"
            };

            // Inlet 2 carries warm water and uses a different adapter type from inlet 1, built on
            // the same delegate.
            Verbraucher2 = new FK5VerbraucherSegment(this, new Fk52TerZulaufMermaleToEinzelVerbraucherMerkmaleAdapter(() => Merkmale),
                                            new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(new TrinkwasserAnschluss
                                            {
                                                Anschlusstyp = Anschlusstyp.Außen,
                                                Name = "Zulauf2",
                                                Medium = Medium.Warm
                                            }, new TrinkwasserAnschluss
                                            {
                                                Anschlusstyp = Anschlusstyp.Innen,
                                                Name = "Zulauf2_int",
                                                Medium = Medium.Warm
                                            }))
            {
                Name = $"STS:Zulauf2",
            };

            // The start segment carries the mixed water from node sts1 to node sts2.
            StartBauteil = new FK5StartBauteilSegment(this,
                                         new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(new TrinkwasserAnschluss
                                         {
                                             Anschlusstyp = Anschlusstyp.Außen,
                                             Name = "StartBauteil_int_in",
                                             Medium = Medium.Gemischt
                                         }, new TrinkwasserAnschluss
                                         {
                                             Anschlusstyp = Anschlusstyp.Innen,
                                             Name = "StartBauteil_int_out",
                                             Medium = Medium.Gemischt
                                         }))
            {
                Name = "STS:StartBauteil"
            };
            
           // The pump segment's inner side joins node sts2, and its outer connection Ausgang is
           // the station's outlet.
           Pumpe = new FK5PumpenSegment(
                     new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>( new TrinkwasserAnschluss {
                                                                            Anschlusstyp = Anschlusstyp.Außen,
                                                                            Name         = "Pumpe_int",
                                                                            Medium       = Medium.Gemischt
                                                                        }, new TrinkwasserAnschluss {
                                                                            Anschlusstyp = Anschlusstyp.Innen,
                                                                            Name         = "Ausgang",
                                                                            Medium       = Medium.Gemischt
                                                                        })) {
                        Name = "STS:Pumpe"
                    };

            // All four segments are the station's built-in parts, listed as inlets, start segment,
            // then pump.
            Einbauteile = new Einbauteil[]
            {
                Verbraucher1,
                Verbraucher2,
                StartBauteil,
                Pumpe
            };
            // Only three connections face outward: the outer sides of both inlets and the pump
            // outlet.
            Anschlüsse = new AnschlussCollection(new[]
            {
                Verbraucher1.Anschluss1,
                Verbraucher2.Anschluss1,
                Pumpe.Anschluss2,
            });

            // Node sts1 merges both inlets into the start segment, and node sts2 links the start
            // segment to the pump. Water therefore flows from Zulauf1 or Zulauf2 through sts1, the
            // start segment, sts2 and the pump to Ausgang.
            InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode("sts1", new[]
                {
                    Verbraucher1.Anschluss2,
                    Verbraucher2.Anschluss2,
                    StartBauteil.Anschluss1,
                }),
                NetworkNode.CreateInternalNode("sts2", new[]
                {
                    StartBauteil.Anschluss2,
                    Pumpe.Anschluss1,
                })

            };

            // These properties refer to the same outer connection objects, so geometry set through
            // them in SetProduktInklusivePumpe lands on those connections.
            EingangZulauf1 = Verbraucher1.Anschluss1;
            EingangZulauf2 = Verbraucher2.Anschluss1;
            Ausgang = Pumpe.Anschluss2;
        }

        public virtual void OnDeserialize()
        {
            // The adapters are rebuilt after loading so that both inlet segments again hold
            // adapters whose delegates read this instance's Merkmale.
            Verbraucher1.Merkmale = new Fk5MermaleToEinzelVerbraucherMerkmaleAdapter(() => Merkmale);
            Verbraucher2.Merkmale = new Fk52TerZulaufMermaleToEinzelVerbraucherMerkmaleAdapter(() => Merkmale);
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // Direct setting always throws; the product has to come through the determination
            // service, which calls SetProduktInklusivePumpe.
            throw new InvalidOperationException("Um das Produkt einer 'FK5_2Zuläufe' zu setzen muss der 'IProduktErmittlungsService' verwendet werden.");
        }

        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            // The start segment's inner inlet is reported at the station outlet's position; every
            // other connection uses the base lookup.
            if (ReferenceEquals(anschluss, StartBauteil.Anschluss1))
            {
                return base.GetAnschlussPosition(Pumpe.Anschluss2);
            }

            return base.GetAnschlussPosition(anschluss);
        }

        public void SetProduktInklusivePumpe(ISicherheitsTrennstation produkt, IPhysicalPump pumpenProdukt)
        {
            // The base setter is called directly because this class's override of SetProdukt
            // always throws.
            base.SetProdukt(produkt);

            // Connection geometry is copied from the product; a null product clears the inlet and
            // outlet geometry to null.
            EingangZulauf1.GeometrieDaten = produkt?.Anschluss1;
            EingangZulauf2.GeometrieDaten = produkt?.Anschluss1;
            Pumpe.Anschluss2.GeometrieDaten = produkt?.Anschluss2;
            // The pump product is stored in the pump segment's characteristics, even when it is
            // null.
            Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pumpenProdukt;
        }

        DruckRegulierungsEinheitMerkmale ITrennstationBauteil.Merkmale => Merkmale;

        /// <summary>
        /// Inlet 1's tap-point flow is used when it is set; otherwise inlet 2's is used, and the
        /// result is null when neither has one. For example, inlet 1 at null and inlet 2 at 2 l/s
        /// gives 2 l/s.
        /// </summary>
        public Volumenstrom? Förderstrom => Verbraucher1.Merkmale.ZapfStelle.Volumenstrom ?? Verbraucher2.Merkmale.ZapfStelle.Volumenstrom;

        public bool Hat2Zuläufe => true;

        /// <summary>
        /// The outlet pressure is the minimum supply pressure calculated for the start segment, and
        /// it is null whenever that value is null.
        /// </summary>
        public Druck? AusgangsDruck => StartBauteil.Merkmale.BerechneterMindestVersorgungsdruck;

        public Druck? FörderDruckNachDea { get; set; }

        public string AnlagenDruckBerechnet { get; set; }

        IStartBauteil IFK5Bauteil.StartBauteil => StartBauteil;

        public Druck GetMinAusgangsDruck()
        {
            // Without a pump product, the fixed minimum defined on FK5Merkmale is used; otherwise
            // the pump product's MinP is used, also read as hPa.
            if (Pumpe?.Produkt == null)
            {
                return Druck.FromHPa(FK5Merkmale.MinimalerAusgangsDruckInhPa);
            }

            return Druck.FromHPa(Pumpe.Produkt.MinP);
        }

        public Druck GetMaxAusgangsDruck()
        {
            // The maximum follows the same rule: the fixed maximum without a pump product,
            // otherwise the pump's MaxP in hPa.
            if (Pumpe?.Produkt == null)
            {
                return Druck.FromHPa(FK5Merkmale.MaximalerAusgangsDruckInhPa);
            }

            return Druck.FromHPa(Pumpe.Produkt.MaxP);
        }
    }

    /// <summary>
    /// Diese Klasse ordnet der Pumpe das produkt 'IPhysicalPump' 
    /// anhand des von Einbauteil.Produkt vorgegebenen Produktes 'ISicherheitstrennstation' zu. 
    /// </summary>
    public class SicherheitstrennstationPumpenProduktErmittlungsService : IProduktErmittlungsService
    {
        public void SetProdukt(Material.TechnicalData.Repositories.ITechnischeDatenRepository technischeDatenRepository, IBauteilMitDatanormLink bauteil, DatanormLink datanormLink)
        {
            // Only safety separation station components are accepted; any other component raises
            // ArgumentException before anything is set.
            if (!(bauteil is ISicherheitsTrennstationBauteil sicherheitstrennstation))
            {
                throw new ArgumentException("Service 'SicherheitstrennstationPumpenProduktErmittlungsService' darf nur für Bauteile vom Typ 'Sicherheitstrennstation' aufgerufen werden.");
            }

            ISicherheitsTrennstation produkt = null;
            IPhysicalPump pumpe = null;

            // A null link leaves both products null, so the call below clears both the station
            // product and the pump product.
            if (datanormLink != null)
            {
                produkt = bauteil.GetProdukt<ISicherheitsTrennstation>(technischeDatenRepository, datanormLink);
                // The pump is found through the station product's own Datanorm link, not through
                // the link passed in.
                pumpe = bauteil.GetProdukt<IPhysicalPump>(technischeDatenRepository, produkt.DatanormLink);
            }
            
            // The station product and the pump are always set together in a single call.
            sicherheitstrennstation.SetProduktInklusivePumpe(produkt, pumpe);
        }
    }
}
