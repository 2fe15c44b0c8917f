/*
 * Models a buffer tank that is not flowed through, treated as a heat consumer whose Kv value comes
 * from a distributor product. Its Zeta value is always null. Its content falls back from the fixed
 * value to the product's content.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Persistence;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.Verteiler;

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung2, componentKind.PufferspeicherNichtDurchflossen)]
    public class PufferspeicherNichtDurchflossen : WärmeVerbraucherMitKvOderZetaWert, IBauteilMitFixemProdukt
    {
        public override string[] TypNamen => new string[] { Properties.Resources.BauteilTyp_Pufferspeicher_nicht_durchflossen };

        public new IVerteiler Produkt => (IVerteiler)base.Produkt;

        public override Volumen BauteilInhalt
        {
            get
            {
                // The order is: a fixed content from the features first, then the product's
                // content if it implements IProduktMitInhalt, otherwise zero. A null product also
                // ends at zero.
                return this.Merkmale.FestgelegterInhalt
                    ?? ((IProduktMitInhalt)this.Produkt)?.GetInhalt()
                    ?? Volumen.Zero;
            }
        }

        public override KvWert? KvWert => this.Produkt?.KvWert;

        public override ZetaWert? ZetaWert => null;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // Flow and return both take the same outlet connection geometry from the product; both
            // are null when no product is set.
            this.VorlaufAnschluss.GeometrieDaten = this.Produkt?.AbgangsAnschluss;
            this.RücklaufAnschluss.GeometrieDaten = this.Produkt?.AbgangsAnschluss;
        }
    }
}
