/*
 * Abstract summary component standing for several identical fittings on one Teilstrecke. Its total
 * zeta value is the zeta of one fitting times BauteilAnzahl from the Merkmale, and Menge reports
 * the same count. It is marked as generated, and its connected connections accept no adapters. The
 * Merkmale's Teilstrecke reference is not serialized, so OnDeserialize restores it from this
 * component's own Teilstrecke property.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class MultiZetaWertBauteil : EinbauteilMitZetaWert<BauteilMerkmale>, IFormstückBauteil, IBauteilMitZuDimensionierendemProdukt,
        IIstBauteilMitNichtEinstellbaremProdukt, IDeserializable
    {
        public override IEnumerable<Einbauteil> GetTeilstreckenEinbauteile(Fließrichtung fließrichtung)
        {
            // A count of 0 yields no installed parts, so nothing is listed for the Teilstrecke.
            return Merkmale.BauteilAnzahl == 0 ? Enumerable.Empty<Einbauteil>() : base.GetTeilstreckenEinbauteile(fließrichtung);
        }

        public new ZweiVerbundeneAnschlüsse<HydraulikAnschluss> Anschlüsse => base.Anschlüsse as ZweiVerbundeneAnschlüsse<HydraulikAnschluss>;

        public Teilstrecke Teilstrecke { get; set; }

        public new MultiZetaWertBauteilMerkmale Merkmale
        {
            get => (MultiZetaWertBauteilMerkmale) base.Merkmale;
            set => base.Merkmale = value;
        }

        protected MultiZetaWertBauteil(Teilstrecke teilstrecke)
        {
            Teilstrecke = teilstrecke;
            base.Anschlüsse = new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>();
            IstGeneriertesBauteil = true;
            Anschlüsse.SetCanHaveAdapters(false);
        }

        public void OnDeserialize()
        {
            Merkmale.Teilstrecke = Teilstrecke;
        }

        public override ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            return ZetaWert;
        }

        /// <summary>
        /// A zeta of 0.5 per fitting with a count of 3 gives 1.5. The value is recomputed on every
        /// access.
        /// </summary>
        public ZetaWert ZetaWert => Merkmale.ZetaWert * Merkmale.BauteilAnzahl;

        public override IEnumerable<IRohrnetzBauteil> AngeschlosseneBauteile => Teilstrecke.Einbauteile.Where(e => !e.HauptBauteil.IstGeneriertesBauteil);

        public Material.TechnicalData.RohreFormstücke.IFormstückMit2Anschlüssen Produkt => (Material.TechnicalData.RohreFormstücke.IFormstückMit2Anschlüssen)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // The product's zeta value is stored as the single-fitting value, which the derived
            // Merkmale write into the Teilstrecke's Merkmale. With no product it becomes zero, as
            // it also does in ClearArtikel.
            Merkmale.ZetaWert = Produkt?.ZetaWert ?? ZetaWert.Zero;
            Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
            Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
        }

        public override void ClearArtikel()
        {
            base.ClearArtikel();
            Merkmale.ZetaWert = ZetaWert.Zero;
        }

        public override double Menge => Merkmale.BauteilAnzahl;
    }
}
