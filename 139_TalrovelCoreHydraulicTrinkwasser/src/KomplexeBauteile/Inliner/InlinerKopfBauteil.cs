/*
 * Models an inliner head piece as a composite of three segments meeting at one internal node.
 * Supply enters through the inlet segment, and from the node both the supply outlet segment and
 * the return outlet segment lead out. Only the three outer ends are component connections, while
 * the three inner ends are tied together by the node "ik". Zeta values come from lazy lambdas: the
 * inlet segment always reports zero and the two outlets read the shared Merkmale. SetProdukt fills
 * that state from the product, OnDeserialize rewires the lambdas after loading, and the concrete
 * subclasses only pick the supply and return media.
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
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner
{
    [Serializable]
    public abstract class InlinerKopfBauteil : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt, IIstBauteilMitNichtEinstellbaremProdukt, IDeserializable, ITeilstreckenBeendendesBauteil
    {
        /// <summary>
        /// Fixed 10 cm per segment, so the three segments total 30 cm whatever product is set.
        /// </summary>
        private static readonly Länge LängeEinesInlinerSegements = Länge.FromCm(10.0);

        /// <summary>
        /// The supply inlet's second connection and both outlets' first connections get "_int"
        /// names because they end at the internal node rather than at the outside of the component.
        /// </summary>
        protected InlinerKopfBauteil(Medium vorlaufMedium, Medium rücklaufMedium)
        {
            //Vorlauf-Eingangs-Segment
            VorlaufEingangsSegment = new InlinerKopfBauteilSegment(
                this,
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Entnehmend,
                        Medium = vorlaufMedium,
                        Name = vorlaufMedium + ".IN"
                    },
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Einspeisend,
                        Medium = vorlaufMedium,
                        Name = vorlaufMedium + ".IN_int"
                    }
                ),
                () => ZetaWert.Zero)
            {
                Länge = LängeEinesInlinerSegements
            };

            //Vorlauf-Ausgangs-Segment
            VorlaufAusgangsSegment = new InlinerKopfBauteilSegment(
                this,
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Entnehmend,
                        Medium = vorlaufMedium,
                        Name = vorlaufMedium + ".OUT_int"
                    },
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Einspeisend,
                        Medium = vorlaufMedium,
                        Name = vorlaufMedium + ".OUT"
                    }
                ),
                () => Merkmale.ZetaWertVorlauf)
            {
                Länge = LängeEinesInlinerSegements
            };

            //Rücklauf-Ausgangs-Segment
            RücklaufAusgangsSegment = new InlinerKopfBauteilSegment(
                this,
                new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                    new TrinkwasserAnschluss
                    {
                        Anschlusstyp = Anschlusstyp.Entnehmend,
                        Medium = rücklaufMedium,
                        Name = rücklaufMedium + ".OUT_int"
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
            Einbauteile = new[] { VorlaufEingangsSegment, VorlaufAusgangsSegment, RücklaufAusgangsSegment };
            // Component connections in order are supply inlet, supply outlet and return outlet;
            // the three "_int" ends are deliberately left out.
            Anschlüsse = new AnschlussCollection(
                VorlaufEingangsSegment.Anschluss1,
                VorlaufAusgangsSegment.Anschluss2,
                RücklaufAusgangsSegment.Anschluss2
            );
            // One internal node joins the three inner ends, so whatever enters at the supply inlet
            // can leave through either outlet segment.
            InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode(
                    "ik",
                    VorlaufEingangsSegment.Anschluss2,
                    VorlaufAusgangsSegment.Anschluss1,
                    RücklaufAusgangsSegment.Anschluss1
                )
            };

            //Merkmale setzen
            Merkmale = new InlinerBauteilMerkmale();

            //Kennzeichnungen
            Anschlüsse.SetCanHaveAdapters(false);
            // This must follow the blanket SetCanHaveAdapters(false), since swapping the order
            // would reset the supply outlet to false. Only the supply outlet accepts adapters, and
            // it is flagged as needing one from the preceding pipe section.
            VorlaufAusgang.CanHaveAdapters = true;
            VorlaufAusgang.BrauchtAdapterVonVorhergehenderTeilstrecke = true;
        }
        //VorlaufAusgangsSegment
        public Anschluss VorlaufAusgang => VorlaufAusgangsSegment?.Anschluss2;

        //VorlaufEingangsSegment
        public Anschluss VorlaufEingang => VorlaufEingangsSegment?.Anschluss1;

        //RücklaufAusgangsSegment
        public Anschluss RücklaufAusgang => RücklaufAusgangsSegment?.Anschluss2;

        /// <summary>
        /// Narrows the base Merkmale with an as-cast, so base.Merkmale must hold an
        /// InlinerBauteilMerkmale, since the outlet providers and SetProdukt dereference it. The
        /// constructor assigns it only after building the segments, which works because the lambdas
        /// read it only when called.
        /// </summary>
        public new InlinerBauteilMerkmale Merkmale
        {
            get => base.Merkmale as InlinerBauteilMerkmale;
            set => base.Merkmale = value;
        }
        /// <summary>
        /// Repeats the constructor's provider wiring, including the constant zero for the inlet, so
        /// the loaded segments read from this instance's Merkmale.
        /// </summary>
        public void OnDeserialize()
        {
            VorlaufEingangsSegment.SetZetaWertProvider(() => ZetaWert.Zero);
            VorlaufAusgangsSegment.SetZetaWertProvider(() => Merkmale.ZetaWertVorlauf);
            RücklaufAusgangsSegment.SetZetaWertProvider(() => Merkmale.ZetaWertRücklauf);
        }

        /// <summary>
        /// Null when no product is set or when the product is not an IInlinerKopfstück.
        /// </summary>
        public new IInlinerKopfstück Produkt => base.Produkt as IInlinerKopfstück;
        /// <summary>
        /// Runs base.SetProdukt first so that Produkt reflects the new product before its values
        /// are copied.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // Both outlet zeta values get the same product value, or ZetaWert.Zero when there is
            // none; the inlet segment stays at zero in either case.
            Merkmale.ZetaWertVorlauf = Merkmale.ZetaWertRücklauf = Produkt?.TryGetZetaWert() ?? ZetaWert.Zero;
            // Only the three outer connections receive geometry: supply ends use the Pwh data and
            // the return outlet uses the Pwhc data. The internal connections get none, and without
            // a product all three become null.
            VorlaufAusgang.GeometrieDaten = Produkt?.AusgangPwh;
            VorlaufEingang.GeometrieDaten = Produkt?.EingangPwh;
            RücklaufAusgang.GeometrieDaten = Produkt?.AusgangPwhc;
        }

        public InlinerKopfBauteilSegment VorlaufEingangsSegment { get; }
        public InlinerKopfBauteilSegment VorlaufAusgangsSegment { get; }
        public InlinerKopfBauteilSegment RücklaufAusgangsSegment { get; }

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Inliner_Kopfstück };
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(
        componentTrade.Installation,
        componentKind.trinkwasserKomplexInlinerKopfstückPWC
    )]
    public class InlinerKopfBauteilPwc : InlinerKopfBauteil
    {
        /// <summary>
        /// Supply segments use Medium.Trinkwasser_k and the return segment Medium.Zirkulation,
        /// registered as the PWC component kind.
        /// </summary>
        public InlinerKopfBauteilPwc() : base(Medium.Trinkwasser_k, Medium.Zirkulation) {}
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(
        componentTrade.Installation,
        componentKind.trinkwasserKomplexInlinerKopfstückPWH
    )]
    public class InlinerKopfBauteilPwh : InlinerKopfBauteil
    {
        /// <summary>
        /// Supply segments use Medium.Trinkwasser_h and the return segment Medium.Trinkwasser_h_v,
        /// registered as the PWH component kind.
        /// </summary>
        public InlinerKopfBauteilPwh() : base(Medium.Trinkwasser_h, Medium.Trinkwasser_h_v) {}
    }
}
