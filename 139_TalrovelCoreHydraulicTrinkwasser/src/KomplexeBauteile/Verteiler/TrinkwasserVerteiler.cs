/*
 * A drinking-water manifold whose segments and connections are created by Init rather than the
 * constructor. VerteilerSegmente stays null until Init or its setter runs, so SetProdukt must
 * follow Init. All segments share one internal node and expose their outer connections as the
 * component's connections. Geometry comes from the manifold product. The Kv value from Merkmale
 * overrides the product's value.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Material.TechnicalData.Verteiler;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Wasserversorgung, componentKind.TrinkwasserVerteiler)]
    public class TrinkwasserVerteiler : KomplexesBauteil, IBauteilMitInitMethode, IBauteilMitVerteilerProdukt
    {
        public new TrinkwasserVerteilerMerkmale Merkmale
        {
            get { return (TrinkwasserVerteilerMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public TrinkwasserVerteiler()
        {
            Merkmale = new TrinkwasserVerteilerMerkmale();
        }

        public TrinkwasserVerteilerSegment[] VerteilerSegmente { get; set; }

        /// <summary>
        /// Builds one segment per port, with an outer connection at Anschluss1 and an inner one at
        /// Anschluss2. First and last ports use Bogen on both ends, while middle ports use
        /// Streckstück outside and T_Stück inside. For example, n = 4 yields outer names
        /// Anschluss1, 1, 2 and Anschluss2, with inner names such as "Anschluss1- Int". With n = 1
        /// the only port is named Anschluss1. With n = 0 all arrays are empty.
        /// </summary>
        public void Init(int anschlussAnzahl)
        {
            var aussen = new Anschluss[anschlussAnzahl];
            var innen = new Anschluss[anschlussAnzahl];
            VerteilerSegmente = new TrinkwasserVerteilerSegment[anschlussAnzahl];
            for (var i = 0; i < anschlussAnzahl; i++)
            {
                var ersterOderLetzterAnschluss = i == 0 || i == anschlussAnzahl - 1;
                var anschlüsseConfig = ersterOderLetzterAnschluss
                    ? Anschlusstyp.Bogen
                    : Anschlusstyp.Streckstück;
                var innenAnschlussTyp = ersterOderLetzterAnschluss
                    ? Anschlusstyp.Bogen
                    : Anschlusstyp.T_Stück;
                var baseName = ersterOderLetzterAnschluss ? (i == 0 ? "Anschluss1" : "Anschluss2") : $"{i}";
                VerteilerSegmente[i] = new TrinkwasserVerteilerSegment(this,
                    new AnschlussCollection(new Anschluss[]
                    {
                        new TrinkwasserAnschluss {Anschlusstyp = anschlüsseConfig, Name = baseName},
                        new TrinkwasserAnschluss{Anschlusstyp = innenAnschlussTyp, Name = baseName + "- Int"}
                    }), baseName);
                aussen[i] = VerteilerSegmente[i].Anschluss1;
                innen[i] = VerteilerSegmente[i].Anschluss2;
            }
            Einbauteile = VerteilerSegmente;
            Anschlüsse = new AnschlussCollection(aussen);
            // A single internal node named "zv" joins every inner connection, so every port
            // connects to every other port.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("zv", innen) };
        }

        /// <summary>
        /// Every outer connection first gets AbgangsAnschluss geometry, then the first port is
        /// overwritten with SeitlicherStutzenAnschluss. Swapping the order would lose the side-port
        /// geometry. This throws if Init produced no segments.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            foreach (var anschluss in Anschlüsse)
            {
                anschluss.GeometrieDaten = Produkt?.AbgangsAnschluss;
            }
            VerteilerSegmente[0].Anschluss1.GeometrieDaten = Produkt?.SeitlicherStutzenAnschluss;
        }

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Trinkwasserverteiler }; }
        }

        public new IVerteiler Produkt
        {
            get { return (IVerteiler)base.Produkt; }
        }

        /// <summary>
        /// The value set in Merkmale wins. Otherwise the product's value is used, and the result is
        /// null when both are missing.
        /// </summary>
        public KvWert? KvWert
        {
            get { return Merkmale.KvWert ?? Produkt?.KvWert; }
        }
        /// <summary>
        /// First and last outer connections in port order; with a single port both return the same
        /// connection, and with none First() and Last() throw.
        /// </summary>
        public Anschluss Anschluss1
        {
            get { return Anschlüsse.First(); }
        }
        public Anschluss Anschluss2
        {
            get { return Anschlüsse.Last(); }
        }
    }
}
