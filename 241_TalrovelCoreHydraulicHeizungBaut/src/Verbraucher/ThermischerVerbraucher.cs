/*
 * Models an abstract thermal consumer as a series part made of two two-connection segments, one
 * for flow and one for return. The outer connections of these segments become the consumer's own
 * connections. Init builds default segments when none are passed, names the outer connections, and
 * collects the segments' built-in parts. Each default segment reports an equal share of the
 * consumer's content as its own content.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
    using System;
    using System.Linq;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.DomainTypes.Globalization;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
    using Talrovel.Core.Hydraulic.Marker;
    using Talrovel.Core.Hydraulic.Persistence;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;

    [Serializable]
    public abstract  class ThermischerVerbraucher :
        ReihenBauteil, IThermischerVerbraucher
    {
        /// <summary>
        /// Merkmale is assigned before Init, and Init runs inside the constructor. Overrides of
        /// VorlaufMedium and RücklaufMedium are therefore called before any derived constructor
        /// body, and they must not depend on derived fields.
        /// </summary>
        protected ThermischerVerbraucher(ThermischerVerbraucherMerkmale merkmale, string anschlussNamenPrefix, BauteilMitZweiAnschlüssen? vorlauf = null, BauteilMitZweiAnschlüssen? rücklauf = null)
        {
            this.Merkmale = merkmale;
            this.Init(vorlauf, rücklauf, anschlussNamenPrefix);
        }

        protected virtual void Init(BauteilMitZweiAnschlüssen? vorlauf = null, BauteilMitZweiAnschlüssen? rücklauf = null, string anschlussNamenPrefix = "")
        {
            // The default flow segment puts the outer connection first and an internal flange
            // connection second. The internal name is built from the outer name before renaming,
            // so with prefix "X" the outer connection becomes "XVorlauf" while the internal one
            // stays "VorlaufInt".
            if (vorlauf == null)
            {
                this.VorlaufAnschluss = ThermischerAnschluss.CreateAnschluss(this.VorlaufMedium, Anschlusstyp.Vorlauf, "Vorlauf");
                vorlauf = new WärmeVerbraucherSegment( this, new AnschlussCollection(
                    this.VorlaufAnschluss,
                    ThermischerAnschluss.CreateAnschluss(this.VorlaufMedium, Anschlusstyp.FlanschArmatur, this.VorlaufAnschluss.Name + "Int")));
            }
            else
            {
                // A supplied flow segment contributes its first connection as the outer one,
                // matching the default layout.
                this.VorlaufAnschluss = vorlauf.Anschluss1;
            }

            if (rücklauf == null)
            {
                this.RücklaufAnschluss = ThermischerAnschluss.CreateAnschluss(this.RücklaufMedium, Anschlusstyp.FlanschArmatur, "Vorlauf");
                rücklauf = new WärmeVerbraucherSegment(this, new AnschlussCollection(
                    ThermischerAnschluss.CreateAnschluss(this.RücklaufMedium, Anschlusstyp.Vorlauf, this.RücklaufAnschluss.Name + "Int"),
                    this.RücklaufAnschluss));
            }
            else
            {
                // For the return side, the outer connection is the segment's second one, mirroring
                // the flow side.
                this.RücklaufAnschluss = rücklauf.Anschluss2;
            }
            
            // Renaming happens after both branches, so supplied segments have their outer
            // connection renamed as well.
            this.VorlaufAnschluss.Name = anschlussNamenPrefix + "Vorlauf";
            this.Vorlauf = vorlauf;

            this.RücklaufAnschluss.Name = anschlussNamenPrefix + "Rücklauf";
            this.Rücklauf = rücklauf;

            // A segment that is itself a series part contributes its built-in parts; any other
            // segment counts as one part. The consumer's part list is flow parts followed by
            // return parts.
            var einbauteileVorlauf = vorlauf is ReihenBauteil rb1 
                ? rb1.Einbauteile
                : (new[] { vorlauf });
            var einbauteileRücklauf = rücklauf is ReihenBauteil rb2
                ? rb2.Einbauteile
                : (new[] { rücklauf });
            this.Einbauteile = einbauteileVorlauf.Concat(einbauteileRücklauf).ToArray();

            // Only the two outer connections are exposed, and both must be ThermischerAnschluss
            // instances or the cast throws.
            this.Anschlüsse = new AnschlussCollection((ThermischerAnschluss)this.VorlaufAnschluss, (ThermischerAnschluss)this.RücklaufAnschluss);
        }


        #region Properties

        public abstract Medium VorlaufMedium { get; }


        public abstract Medium RücklaufMedium { get; }


        public override string[] TypNamen => new string[] { Properties.Resources.BauteilTyp_Wärmeverbraucher };



        public new ThermischerVerbraucherMerkmale Merkmale
        {
            get { return (ThermischerVerbraucherMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }
        IThermischerVerbraucherMerkmale IThermischerVerbraucher.Merkmale => this.Merkmale;

        public BauteilMitZweiAnschlüssen Vorlauf { get; private set; }
        public BauteilMitZweiAnschlüssen Rücklauf { get; private set; }

        public Anschluss RücklaufAnschluss { get; private set; }
        public Anschluss VorlaufAnschluss { get; private set; }

        public Leistung? Leistung => this.Merkmale.Leistung;

        public virtual string GetBeschreibung() => this.HauptBauteil.DisplayName;

        /// <summary>
        /// The base content is only the fixed value from the features, or zero when none is set.
        /// </summary>
        public virtual Volumen BauteilInhalt
        {
            get
            {
            var bauteilInhalt = this.Merkmale.FestgelegterInhalt;
            return bauteilInhalt ?? Volumen.Zero;
            }
        }

        /// <summary>
        /// Power is appended, formatted with the global power globalizer, only when it is set.
        /// </summary>
        public override string TechnischeDaten => this.DisplayName + (this.Merkmale.Leistung.HasValue ? (" " + LeistungWGlobalizer.Global.GetDisplayString(this.Merkmale.Leistung.Value)) : string.Empty);

        #endregion Properties


        [Serializable]
        public class WärmeVerbraucherSegment : BauteilMitZweiAnschlüssen,
            IIstBauteilMitAuslegungsAbhängigerBeschreibung, IEinbauteilMitInhalt, IRohrnetzBauteil
        {
            public WärmeVerbraucherSegment(ThermischerVerbraucher parent, AnschlussCollection anschlüsse)
            {
                this.Anschlüsse = anschlüsse;
                this.ParentBauteil = parent;
            }

            public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
            {
                // The segment is described as the parent's description followed by the medium of
                // the segment's first connection in parentheses.
                return $"{this.ParentBauteil.GetBeschreibung()} ({this.Anschluss1.Medium})";
            }

            public ThermischerVerbraucher ParentBauteil { get; }

            /// <summary>
            /// The parent content is divided evenly among the parent's parts that have content.
            /// With the two default segments and a content of 40 L, each segment reports 20 L.
            /// </summary>
            public virtual Volumen Inhalt => this.ParentBauteil.BauteilInhalt
                / this.ParentBauteil.Einbauteile.OfType<IEinbauteilMitInhalt>().Count();
        }
    }
}
