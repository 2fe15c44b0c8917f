/*
 * Cleaning opening with two Abwasser connections named "1" and "2" and plain BauteilMerkmale,
 * reported with the fixed single-resistance code Q. A product is chosen through SetProdukt. The
 * two-argument form first records the entry connection. The one-argument form then stores the
 * product in the base and passes the product and that entry connection to SetzeAnschlussDaten. The
 * typed Produkt property casts the base product to IBauteilMitZweiAnschlüssen.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using static Talrovel.Core.BauteilLibrary.Persistence.componentTrade;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Reinigungsöffnung.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Reinigungsöffnung)]
    public class Reinigungsöffnung : BauteilMitZweiAnschlüssen<BauteilMerkmale>, IBauteilHatFunktionEinerReinigungsÖffnung, IFormstückMitEinzelwiderstandsKurzzeichen, IBauteilHatSetProduktMitEingangsAnschluss
    {
        /// <inheritdoc/>
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Reinigungsöffnung };

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Reinigungsöffnung"/> Klasse.
        /// </summary>
        public Reinigungsöffnung()
        {
            this.Merkmale = new BauteilMerkmale();

            this.Anschlüsse = new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss() { Name = "1" },
                new AbwasserAnschluss() { Name = "2" }
            });
        }

        /// <inheritdoc cref="BauteilMitZweiAnschlüssen{TMerkmale}.Produkt"/>
        public new IBauteilMitZweiAnschlüssen Produkt => (IBauteilMitZweiAnschlüssen)base.Produkt;

        /// <inheritdoc/>
        public Anschluss EingangsAnschluss { get; private set; }

        /// <inheritdoc/>
        public void SetProdukt(IProdukt produkt, Anschluss eingangsAnschluss)
        {
            // Must be stored before SetProdukt runs, because the override reads EingangsAnschluss
            // when it sets the connection data.
            this.EingangsAnschluss = eingangsAnschluss;
            this.SetProdukt(produkt);
        }

        /// <inheritdoc/>
        public override void SetProdukt(IProdukt produkt)
        {
            // Runs before SetzeAnschlussDaten, which reads this.Produkt through base.Produkt.
            base.SetProdukt(produkt);
            // When the one-argument form is called directly, EingangsAnschluss keeps its last
            // value, or stays null if the two-argument form was never used.
            this.SetzeAnschlussDaten(this.Produkt, this.EingangsAnschluss);
        }

        /// <inheritdoc/>
        public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.Q;

        /// <summary>
        /// This explicit implementation maps the interface's Merkmale onto the typed base property.
        /// </summary>
        BauteilMerkmale IRohrnetzBauteil.Merkmale
        {
            get => this.Merkmale;
            set => this.Merkmale = value;
        }
    }
}
