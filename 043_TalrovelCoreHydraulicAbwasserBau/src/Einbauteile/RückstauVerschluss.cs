/*
 * Backflow preventer with two Abwasser connections named "1" and "2", marked as a part that
 * secures against backflow. Its product is read as an IRückstauVerschluss, which supplies the
 * number of flaps and the geometry of the entry and exit. SetProdukt stores the product in the
 * base and then copies Eingang to connection 1 and Ausgang to connection 2.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using static Talrovel.Core.BauteilLibrary.Persistence.componentTrade;
using Talrovel.Core.Hydraulic.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// RückstauVerschluss.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.RückstauVerschluss)]
    public class RückstauVerschluss : BauteilMitZweiAnschlüssen<BauteilMerkmale>, IBauteilMitProdukt, IGegenRückstauSicherndesBauteil
    {
        /// <inheritdoc/>
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Rückstauverschluss };

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="RückstauVerschluss"/> Klasse.
        /// </summary>
        public RückstauVerschluss()
        {
            this.Merkmale = new BauteilMerkmale();

            this.Anschlüsse = new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss() { Name = "1" },
                new AbwasserAnschluss() { Name = "2" }
            });
        }

        /// <inheritdoc cref="BauteilMitZweiAnschlüssen{TMerkmale}.Produkt"/>
        public new Talrovel.Material.TechnicalData.KlappenBlendenVolumenstromregler.IRückstauVerschluss Produkt => (Talrovel.Material.TechnicalData.KlappenBlendenVolumenstromregler.IRückstauVerschluss)base.Produkt;

        /// <summary>
        /// Anzahl der Klappen des Rückstauverschlusses.
        /// </summary>
        public int? AnzahlKlappen => this.Produkt?.AnzahlKlappen;

        /// <inheritdoc/>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // With no product, the null-conditional sets both geometries to null, which clears
            // data left by an earlier product. A product of any other type makes the cast in
            // Produkt throw.
            this.Anschluss1.GeometrieDaten = this.Produkt?.Eingang;
            this.Anschluss2.GeometrieDaten = this.Produkt?.Ausgang;
        }

        /// <summary>
        /// This explicit implementation routes the interface's Merkmale to the typed base property.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get => this.Merkmale;
            set => this.Merkmale = value;
        }
    }
}
