/*
 * Models a storage drinking-water heater as a composite component built from two inner segments: a
 * cold-water (PWC) inlet segment and a hot-water (PWH) outlet segment, joined through one internal
 * network node. Only the outer end of each segment is exposed as a component connection, named
 * "PWC" and "PWH". Each segment gets its zeta value from a lambda that takes a user-fixed value
 * from the Merkmale first, then the product's value, then zero. SetProdukt copies connection
 * geometry from the product, and OnDeserialize re-attaches the zeta providers on a loaded
 * instance.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    [BauteilRegistration]
    public class SpeicherTrinkwasserErwärmer : KomplexesBauteil, ITrinkwasserErwärmer, IBauteilMitFixemProdukt, IDeserializable
    {
        public BauteilMitZweiAnschlüssen PwcEingangsBauteil { get; set; }
        public BauteilMitZweiAnschlüssen PwhAusgangsBauteil { get; set; }

        public override string BauteilKürzel
        {
            get { return "TW"; }
        }

        public override Einbauteil Repräsentant
        {
            get { return PwcEingangsBauteil.Repräsentant; }
        }

        public override IEnumerable<Einbauteil> Repräsentanten
        {
            get { return new Einbauteil[] { PwcEingangsBauteil.Repräsentant, PwhAusgangsBauteil.Repräsentant }; }
        }

        /// <summary>
        /// Builds both segments first, because the outer connection list, the part list and the
        /// internal node are all taken from them; subclasses run this constructor first and may
        /// replace those three collections.
        /// </summary>
        public SpeicherTrinkwasserErwärmer()
        {
            Merkmale = new SpeicherTrinkwasserErwärmerMerkmale();

            // The lambda reads EingangsZetawert on every call, not once, so later changes to the
            // fixed value or the product reach the segment without rebuilding it.
            PwcEingangsBauteil = new TrinkwasserErwärmerSegmentMitZetaWert(this, new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                new TrinkwasserAnschluss
                {
                    Anschlusstyp = Anschlusstyp.Eingang,
                    Medium = Medium.PWC,
                    Name = "PWC",
                },
                new TrinkwasserAnschluss
                {
                    Anschlusstyp = Anschlusstyp.Ausgang,
                    Medium = Medium.PWC,
                    Name = "PWC_int"
                }),
                () => this.EingangsZetawert.Value)
            {
                Name = "TWE:PWC"
            };

            PwhAusgangsBauteil = new TrinkwasserErwärmerSegmentMitSpeicher(this, new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                 new TrinkwasserAnschluss
                 {
                     Anschlusstyp = Anschlusstyp.Eingang,
                     Medium = Medium.PWH,
                     Name = "PWH_int"
                 },
                 new TrinkwasserAnschluss
                 {
                     Anschlusstyp = Anschlusstyp.Ausgang,
                     Medium = Medium.PWH,
                     Name = "PWH"
                 }),
                () => this.AusgangsZetawert.Value)
            {
                Name = "TWE:PWH"
            };

            // Only Anschluss1 of the inlet and Anschluss2 of the outlet face outward; their names
            // "PWC" and "PWH" are the keys that PwcEingangsAnschluss and PwhAusgangsAnschluss look
            // up.
            Anschlüsse = new AnschlussCollection(new[]
            {
                this.PwcEingangsBauteil.Anschluss1,
                this.PwhAusgangsBauteil.Anschluss2
            });

            Einbauteile = new[]
            {
                 PwcEingangsBauteil,
                 PwhAusgangsBauteil
            };

            // The two inner ends, PWC_int and PWH_int, meet in node "twe", which links the inlet
            // segment to the outlet segment.
            InterneKnoten = new[]
                {
                    NetworkNode.CreateInternalNode("twe", new[] { PwcEingangsBauteil.Anschluss2, PwhAusgangsBauteil.Anschluss1 }),
                };
        }

        /// <summary>
        /// Re-attaches the same lambdas the constructor passes, so a loaded instance reads zeta
        /// values from its own Merkmale and Produkt; a segment that is not a
        /// TrinkwasserErwärmerSegmentMitZetaWert is left unchanged.
        /// </summary>
        public virtual void OnDeserialize()
        {
            if (this.PwcEingangsBauteil is TrinkwasserErwärmerSegmentMitZetaWert eingangBauteil)
                eingangBauteil.SetZetaWertProvider(() => this.EingangsZetawert.Value);
            if (this.PwhAusgangsBauteil is TrinkwasserErwärmerSegmentMitZetaWert ausgangBauteil)
                ausgangBauteil.SetZetaWertProvider(() => this.AusgangsZetawert.Value);
        }

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Trinkwassererwärmer }; }
        }

        public override string TechnischeDaten
        {
            get { return DisplayName; }
        }

		public SpeicherTrinkwasserErwärmerMerkmale Merkmale
		{
			// The cast throws if base.Merkmale holds a type not derived from
			// SpeicherTrinkwasserErwärmerMerkmale; the subclass's Merkmale passes because it
			// derives from this type.
			get { return (SpeicherTrinkwasserErwärmerMerkmale)base.Merkmale; }
			set { base.Merkmale = value; }
		}

		TrinkwasserErwärmerMerkmale ITrinkwasserErwärmer.Merkmale
		{
			get { return Merkmale; }
		}

		public Anschluss PwcEingangsAnschluss
        {
            get { return Anschlüsse["PWC"]; }
        }

        public Anschluss PwhAusgangsAnschluss
        {
            get { return Anschlüsse["PWH"]; }
        }

        public IPwErwärmer? Produkt
        {
            // Null when no product is set or the product is not an IPwErwärmer, so the zeta and
            // geometry lookups below fall back.
            get { return base.Produkt as IPwErwärmer; }
        }

        public ZetaWert? EingangsZetawert
        {
            // The value comes from the fixed value, then the product value, then zero; with no
            // override and no product the result is ZetaWert.Zero, so it is never null and .Value
            // in the segment lambdas always succeeds.
            get { return Merkmale.FestgelegterEingangsZetaWert ?? Produkt?.PwcZetaWert ?? ZetaWert.Zero; }
        }

        public ZetaWert? AusgangsZetawert
        {
            get { return Merkmale.FestgelegterAusgangsZetaWert ?? Produkt?.PwhZetaWert ?? ZetaWert.Zero; }
        }

		public override void SetProdukt(IProdukt? produkt)
		{
			// Runs first so that the Produkt getter below sees the new product; a null or
			// non-IPwErwärmer product sets both connection geometries to null.
			base.SetProdukt(produkt);

			PwcEingangsAnschluss.GeometrieDaten = Produkt?.PwcAnschluss;
			PwhAusgangsAnschluss.GeometrieDaten = Produkt?.PwhAnschluss;
		}
	}

	/// <summary>
	/// Holds the two user-fixed zeta overrides; null means no override, so the product value or
	/// zero applies.
	/// </summary>
	[Serializable]
	public class SpeicherTrinkwasserErwärmerMerkmale : TrinkwasserErwärmerMerkmale
	{
		private ZetaWert? _festgelegterAusgangsZetaWert;
		private ZetaWert? _festgelegterEingangsZetaWert;

		[UserValueProperty]
		public ZetaWert? FestgelegterEingangsZetaWert
		{
			get { return _festgelegterEingangsZetaWert; }
			set
			{
				// Skips both the assignment and the change notification when the value is
				// unchanged, including when it goes from null to null.
				if (_festgelegterEingangsZetaWert == value)
					return;

				_festgelegterEingangsZetaWert = value;
				OnPropertyChanged(nameof(FestgelegterEingangsZetaWert));
			}
		}

		[UserValueProperty]
		public ZetaWert? FestgelegterAusgangsZetaWert
		{
			get { return _festgelegterAusgangsZetaWert; }
			set
			{
				if (_festgelegterAusgangsZetaWert == value)
					return;

				_festgelegterAusgangsZetaWert = value;
				OnPropertyChanged(nameof(FestgelegterAusgangsZetaWert));
			}
		}
	}
}
