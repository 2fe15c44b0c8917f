/*
 * Builds a distributor whose external connections all meet at one internal node. Init creates one
 * segment per requested connection, and each segment pairs a neutral outer connection with a
 * neutral inner one. The outer ends become the component's Anschlüsse, the segments become its
 * Einbauteile, and the inner ends are joined at the node "zv". SetProdukt runs after Init and
 * writes the product's outlet-connection geometry onto every external connection.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Verteiler;
using System;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
    /// <summary>
    /// Abstrakte Basisklasse für Verteiler mit nur einem Vorlauf-Eingang und nur einem Rücklauf-Ausgang
    /// </summary>
    [Serializable]
    public abstract class EinKammernVerteiler : ThermischerVerteiler, IBauteilMitZuDimensionierendemProdukt
    {
        /// <summary>
        /// Filled by Init in connection order; the segment at index i owns external connection i.
        /// </summary>
        public ThermischerVerteilerSegment[] VerteilerSegmente { get; set; }

        public override void Init(int anschlussAnzahl)
        {
            // Parallel arrays: the same index holds a segment's outer end here and its inner end
            // in internAnschlüsse.
            var anschlüsse = new Anschluss[anschlussAnzahl];
            var internAnschlüsse = new Anschluss[anschlussAnzahl];
            VerteilerSegmente = new ThermischerVerteilerSegment[anschlussAnzahl];
            for(int i = 0; i < anschlussAnzahl; i++)
            {
                // Names are one-based, so anschlussAnzahl 3 gives segments "1", "2" and "3", with
                // inner ends "1- Int", "2- Int" and "3- Int".
                var name = string.Format("{0}", i + 1);
                VerteilerSegmente[i] = new ThermischerVerteilerSegment(this, new AnschlussCollection(new[] 
                    {
                        ThermischerAnschluss.CreateNeutralenAnschluss(name),
                        ThermischerAnschluss.CreateNeutralenAnschluss(name + "- Int")
                    })
                    , name);
                anschlüsse[i] = VerteilerSegmente[i].Anschluss1;
                internAnschlüsse[i] = VerteilerSegmente[i].Anschluss2;
            }

            // Einbauteile gets the same array as VerteilerSegmente, so both list the segments in
            // one order.
            Einbauteile = VerteilerSegmente;

            this.Anschlüsse = new AnschlussCollection(anschlüsse);

            // Every inner end joins this single node, which links every external connection to
            // every other one inside the component.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("zv", internAnschlüsse) };
        }

        /// <summary>
        /// Setzt das Produkt des Verteilers und sorgt dafür, dass die GeometrieDaten der Anschlüsse korrekt gesetzt werden.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            // The loop below reads the Produkt property after this call, not the produkt argument.
            base.SetProdukt(produkt);

            // When Produkt is null, each connection's GeometrieDaten becomes null.
            foreach (var anschluss in Anschlüsse)
            {
                // Geometriedaten des Produktes an den Anschlüssen speichern
                anschluss.GeometrieDaten = Produkt?.AbgangsAnschluss;
            }
        }
    }
}
