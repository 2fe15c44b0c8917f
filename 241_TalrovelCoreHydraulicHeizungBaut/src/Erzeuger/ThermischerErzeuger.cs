/*
 * Models a thermal generator as a series component with one supply part and one return part, each
 * carrying an outer and an inner connection. The constructor hands off to the virtual Init, which
 * creates the connections from the media that subclasses supply, builds or accepts the supply
 * part, and exposes only the two outer connections. Design values such as temperatures, Kv or zeta
 * and content are read through to the ThermischerErzeugerMerkmale object, while computed results
 * are held on the generator itself.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger
{
    [Serializable]
    public abstract class ThermischerErzeuger : ReihenBauteil, IThermischerErzeuger,
        IDruckverlustDurchKvOderZetaWert, IIstBauteilMitNichtEinstellbaremProdukt
    {
        protected ThermischerErzeuger()
            : this(null)
        {
        }

        /// <summary>
        /// Init is virtual and is called here, so subclass overrides and the abstract media getters
        /// run before any subclass constructor body.
        /// </summary>
        protected ThermischerErzeuger(BauteilMitZweiAnschlüssen vorlauf)
        {
            Init(vorlauf);
        }

        /// <summary>
        /// With no supply part given, the outer supply connection is a DI named Vorlauf, paired in
        /// a new start segment with a DA named VorlaufInt; otherwise the given part's second
        /// connection becomes the outer supply connection. The return part always pairs an inner DI
        /// named RücklaufInt with the outer DA named Rücklauf, and Anschlüsse lists only the two
        /// outer connections.
        /// </summary>
        protected virtual void Init(BauteilMitZweiAnschlüssen vorlauf)
        {
            if (vorlauf == null)
            {
                VorlaufAnschluss = ThermischerAnschluss.CreateAnschluss(VorlaufMedium, Anschlusstyp.DI, "Vorlauf");
                vorlauf = new ThermischerErzeugerStartSegment(this, new AnschlussCollection() {
                    VorlaufAnschluss,
                    ThermischerAnschluss.CreateAnschluss(VorlaufMedium, Anschlusstyp.DA,VorlaufAnschluss.Name + "Int")});
            }
            else
            {
                VorlaufAnschluss = vorlauf.Anschluss2;
            }
            Vorlauf = vorlauf;
            RücklaufAnschluss = ThermischerAnschluss.CreateAnschluss(RücklaufMedium, Anschlusstyp.DA, "Rücklauf");
            Rücklauf = new BauteilMitZweiAnschlüssenUndAuslegungsAbhängigerBeschreibung(new AnschlussCollection() {
                ThermischerAnschluss.CreateAnschluss(RücklaufMedium, Anschlusstyp.DI,RücklaufAnschluss.Name + "Int"),
                RücklaufAnschluss});
            Einbauteile = new[] {Vorlauf, Rücklauf};
            Merkmale = new ThermischerErzeugerMerkmale();
            Anschlüsse = new AnschlussCollection() {VorlaufAnschluss, RücklaufAnschluss};
        }

        /// <summary>
        /// This shadows the base property with a cast, so anything other than a
        /// ThermischerErzeugerMerkmale stored in base.Merkmale makes this getter throw.
        /// </summary>
        public ThermischerErzeugerMerkmale Merkmale
        {
            get { return (ThermischerErzeugerMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }

        public override string[] TypNamen
        {
            get { return new[] {Properties.Resources.BauteilTyp_Thermischer_Erzeuger}; }
        }

        public BauteilMitZweiAnschlüssen Vorlauf { get; private set; }
        public BauteilMitZweiAnschlüssen Rücklauf { get; private set; }

        public string FestgelegteFluidId { get { return Merkmale.FestgelegteFluidId; } }
        
        public abstract Medium VorlaufMedium { get; }
        public abstract Medium RücklaufMedium { get; }

        public Anschluss VorlaufAnschluss { get; private set; }
        public Anschluss RücklaufAnschluss { get; private set; }

        public Leistung? AbgabeLeistung { get { return Merkmale.AbgabeLeistung; } }

        /// <summary>
        /// These three values are held on the generator, not in Merkmale, unlike the read-through
        /// values around them.
        /// </summary>
        public Volumen AnlagenVolumen { get; set; }
        public Leistung? BerechneteLeistung { get; set; }
        public Temperatur? BerechneteRücklaufTemperatur { get; set; }

        public Temperatur? VorlaufTemperatur { get { return Merkmale.FestgelegteVorlaufTemperatur; } }
        public Temperatur? RücklaufTemperatur { get { return Merkmale.FestgelegteRücklaufTemperatur; } }

        /// <summary>
        /// Falls back to zero volume when no content is fixed, so callers never get null.
        /// </summary>
        public Volumen BauteilInhalt { get { return Merkmale.FestgelegterInhalt ?? Volumen.Zero; } }

        public virtual string GetBeschreibung() { return HauptBauteil.DisplayName; }

        public KvWert? KvWert { get { return Merkmale.KvWert; } }

        public ZetaWert? ZetaWert { get { return Merkmale.ZetaWert; } }

        public Temperatur MaximumTemperaturregler { get { return Merkmale.MaximumTemperaturregler; } }
        public Temperatur SicherheitsTemperaturBegrenzung { get { return Merkmale.SicherheitsTemperaturBegrenzung; } }
        public override string TechnischeDaten
        {
            get
            {
                // Appends a space and the kW display of BerechneteLeistung only when it has a
                // value; otherwise the result is DisplayName alone.
                return DisplayName + (BerechneteLeistung.HasValue ? " " + LeistungKwGlobalizer.Global.GetDisplayString(BerechneteLeistung.Value) : String.Empty);
            }
        }

        [Serializable]
        public class ThermischerErzeugerStartSegment : SegmentMitKvOderZetaWert, IEinbauteilMitInhalt
        {
            private readonly ThermischerErzeuger _wärmeErzeuger;

            public ThermischerErzeugerStartSegment(ThermischerErzeuger druckverlustDurchKvOderZetaWert, AnschlussCollection anschlüsse)
                :base(druckverlustDurchKvOderZetaWert, anschlüsse)
            {
                _wärmeErzeuger = druckverlustDurchKvOderZetaWert;
            }

            public Volumen Inhalt { get { return _wärmeErzeuger.BauteilInhalt;} }

           
        }
    }
}
