/*
 * Models a downpipe support fitting with two wastewater connections, "1" and "2", and a fixed
 * individual-resistance code. Selecting a product with an entry connection stores that connection
 * first, then runs the single-argument SetProdukt, which passes the typed product and the stored
 * entry connection to SetzeAnschlussDaten.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [ComponentKind(componentTrade.santInstallation, componentKind.FallrohrStuetze)]
    [BauteilRegistration]
    [Serializable]
    public class FallrohrStütze : BauteilMitZweiAnschlüssen<BauteilMerkmale>, IFormstückMitEinzelwiderstandsKurzzeichen, IBauteilHatSetProduktMitEingangsAnschluss
    {
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Fallrohrstütze };

        public FallrohrStütze() : base()
        {
            Merkmale = new BauteilMerkmale();
            Anschlüsse = new AnschlussCollection(
                new AbwasserAnschluss { Name = "1" },
                new AbwasserAnschluss { Name = "2" }
            );
        }

        public EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen =>
            EinzelwiderstandsKurzzeichen.UmsetzungZwischenStrangKlein;

        /// <summary>
        /// The explicit cast throws InvalidCastException if a product is not an
        /// IBauteilMitZweiAnschlüssen; a null product stays null.
        /// </summary>
        public new IBauteilMitZweiAnschlüssen Produkt =>
            (IBauteilMitZweiAnschlüssen)base.Produkt;

        public Anschluss EingangsAnschluss { get; private set; }

        /// <summary>
        /// The entry connection must be assigned before the call because SetProdukt(IProdukt) reads
        /// EingangsAnschluss; swapping the two lines would pass the previous value.
        /// </summary>
        public void SetProdukt(IProdukt produkt, Anschluss eingangsAnschluss)
        {
            EingangsAnschluss = eingangsAnschluss;
            SetProdukt(produkt);
        }

        /// <summary>
        /// Called directly, this reuses whatever EingangsAnschluss was stored last, which is null
        /// if the two-argument overload never ran.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            this.SetzeAnschlussDaten(Produkt, EingangsAnschluss);
        }
    }
}
