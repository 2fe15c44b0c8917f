/*
 * Models an inliner foot piece as a composite component built from two separate pass-through
 * segments. One segment carries the supply medium and the other the return medium, each with its
 * own pair of connections and no internal node joining them. The constructor builds both segments
 * and exposes their four connections as the component's connections. It also wires each segment's
 * zeta value to read lazily from the shared Merkmale object. SetProdukt copies the product's zeta
 * value and connection geometry into that state, OnDeserialize rewires the zeta lambdas to this
 * instance after loading, and the two concrete subclasses only choose the pair of media.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner
{
    [Serializable]
    public abstract class InlinerFußBauteil : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt, IIstBauteilMitNichtEinstellbaremProdukt, IDeserializable
    {
        /// <summary>
        /// Each segment gets this fixed 10 cm length, whatever product is later set in SetProdukt,
        /// so the foot piece totals 20 cm.
        /// </summary>
        private static readonly Länge LängeEinesInlinerSegements = Länge.FromCm(10.0);

        /// <summary>
        /// Merkmale is created before the segments, and the zeta lambdas read it only when invoked,
        /// so they see values written later by SetProdukt without being rewired. Each connection
        /// name is the medium's string form followed by ".IN" or ".OUT".
        /// </summary>
        protected InlinerFußBauteil(Medium vorlaufMedium, Medium rücklaufMedium)
        {
            //Merkmale 
            Merkmale = new InlinerBauteilMerkmale();

            //Vorlauf-Segment
            VorlaufSegment = new InlinerFußBauteilVorlaufSegment(
                this,
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Entnehmend,
                        Medium = vorlaufMedium,
                        Name = vorlaufMedium + ".IN",
                    },
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Einspeisend,
                        Medium = vorlaufMedium,
                        Name = vorlaufMedium + ".OUT",
                    }
                ),
                () => Merkmale.ZetaWertVorlauf)
            {
                Länge = LängeEinesInlinerSegements
            };

            //Rücklauf-Segment
            RücklaufSegment = new InlinerFußBauteilRücklaufSegment(
                this,
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Entnehmend,
                        Medium = rücklaufMedium,
                        Name = rücklaufMedium + ".IN"
                    },
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Einspeisend,
                        Medium = rücklaufMedium,
                        Name = rücklaufMedium + ".OUT"
                    }
                ),
                () => Merkmale.ZetaWertRücklauf)
            {
                Länge = LängeEinesInlinerSegements
            };

            //Einbauteile & Anschläsüe
            Einbauteile = new Einbauteil[] { VorlaufSegment, RücklaufSegment };
            // Connection order is supply in, supply out, return in, return out; no internal node
            // is created, so the supply and return paths are not joined inside the component.
            Anschlüsse = new AnschlussCollection(
                VorlaufSegment.Anschluss1,
                VorlaufSegment.Anschluss2,
                RücklaufSegment.Anschluss1,
                RücklaufSegment.Anschluss2
            );

            //Kennzeichnungen
            VorlaufSegment.Anschluss1.CanHaveAdapters = false;
            // Only the supply outlet accepts adapters; the other three connections are marked as
            // taking none.
            VorlaufSegment.Anschluss2.CanHaveAdapters = true;
            RücklaufSegment.Anschluss1.CanHaveAdapters = false;
            RücklaufSegment.Anschluss2.CanHaveAdapters = false;
        }

        /// <summary>
        /// Narrows the base Merkmale with an as-cast, so base.Merkmale must hold an
        /// InlinerBauteilMerkmale, because the zeta providers and SetProdukt dereference this
        /// property without a null check.
        /// </summary>
        public new InlinerBauteilMerkmale Merkmale
        {
            get => base.Merkmale as InlinerBauteilMerkmale;
            set => base.Merkmale = value;
        }

        public InlinerFußBauteilVorlaufSegment VorlaufSegment { get; }
        public InlinerFußBauteilRücklaufSegment RücklaufSegment { get; }
        /// <summary>
        /// The return segment's linking connection, which is its Anschluss2, the ".OUT" end.
        /// </summary>
        public Anschluss RücklaufAusgang => RücklaufSegment?.TeilstreckenVerbindungsAnschluss;
        /// <summary>
        /// Installs the same providers the constructor sets, so that after loading both segments
        /// again read their zeta values from this instance's Merkmale.
        /// </summary>
        public void OnDeserialize()
        {
            VorlaufSegment.SetZetaWertProvider(() => Merkmale.ZetaWertVorlauf);
            RücklaufSegment.SetZetaWertProvider(() => Merkmale.ZetaWertRücklauf);
        }
        public override string[] TypNamen => new[] { Resources.BauteilTyp_Inliner_Fußstück };

        /// <summary>
        /// Null when no product is set or when the product is not an IInlinerFußstück.
        /// </summary>
        public new IInlinerFußstück Produkt => base.Produkt as IInlinerFußstück;
        /// <summary>
        /// base.SetProdukt must run first, because the Produkt property read below returns the
        /// value it stores.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // The chained assignment gives both directions the same value, and a null product or a
            // null zeta result yields ZetaWert.Zero for both. For example, a product zeta of 1.5
            // leaves ZetaWertVorlauf and ZetaWertRücklauf both at 1.5.
            Merkmale.ZetaWertVorlauf = Merkmale.ZetaWertRücklauf = Produkt?.TryGetZetaWert() ?? ZetaWert.Zero;
            // Return connections take the Pwhc geometry and supply connections the Pwh geometry in
            // both subclasses, regardless of the media passed in; without a product all four
            // become null.
            RücklaufSegment.Anschluss1.GeometrieDaten = Produkt?.EingangPwhc;
            RücklaufSegment.Anschluss2.GeometrieDaten = Produkt?.AusgangPwhc;
            VorlaufSegment.Anschluss1.GeometrieDaten = Produkt?.EingangPwh;
            VorlaufSegment.Anschluss2.GeometrieDaten = Produkt?.AusgangPwh;
        }
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(
        componentTrade.Installation,
        componentKind.trinkwasserKomplexInlinerFußstückPWC
    )]
    public class InlinerFußBauteilPwc : InlinerFußBauteil
    {
        /// <summary>
        /// Supply segment uses Medium.Trinkwasser_k and return segment Medium.Zirkulation; the
        /// attributes above register this class as the PWC component kind.
        /// </summary>
        public InlinerFußBauteilPwc() : base(Medium.Trinkwasser_k, Medium.Zirkulation) {}
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(
        componentTrade.Installation,
        componentKind.trinkwasserKomplexInlinerFußstückPWH
    )]
    public class InlinerFußBauteilPwh : InlinerFußBauteil
    {
        /// <summary>
        /// Supply segment uses Medium.Trinkwasser_h and return segment Medium.Trinkwasser_h_v; the
        /// attributes above register this class as the PWH component kind.
        /// </summary>
        public InlinerFußBauteilPwh() : base(Medium.Trinkwasser_h, Medium.Trinkwasser_h_v) {}
    }
}
