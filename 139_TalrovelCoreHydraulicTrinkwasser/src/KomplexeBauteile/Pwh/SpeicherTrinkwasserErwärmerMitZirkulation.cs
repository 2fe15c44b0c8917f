/*
 * Extends the storage water heater with a third segment, the circulation return inlet (PWH_C), and
 * exposes the heater as a thermal generator with circulation. The base constructor builds the PWC
 * and PWH segments first. This constructor then replaces the Merkmale, the connection list, the
 * part list and the internal node, so that all three segments meet in one node. Circulation leaves
 * through the PWH outlet and returns through the PWH_C inlet. The calculated circulation power and
 * return temperature are stored in private fields that only the explicit interface members read
 * and write.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Climate_SanitaryWaterHeating, componentKind.ThermoBox)]
    [ComponentKind(componentTrade.Climate_SanitaryWaterHeating, componentKind.StorageTrinkwasserErwaermerUndSpeicher)]
    public class SpeicherTrinkwasserErwärmerMitZirkulation :
        SpeicherTrinkwasserErwärmer,
        IZirkulationsAnschlüsse,
        ITrinkwasserErwärmerMitZirkulation
    {
        public BauteilMitZweiAnschlüssen PwhcEingangsBauteil { get; set; }
        private Nullable<Temperatur> _berechneteZirkulationsRücklaufTemperatur;
        private Nullable<Leistung> _berechneteZirkulationsLeistung;

		/// <summary>
		/// Hides the base Merkmale with the derived type; both use the same base storage, so the
		/// base class's own cast still succeeds on this object.
		/// </summary>
		public new SpeicherTrinkwasserErwärmerMitZirkulationMerkmale Merkmale
		{
			get { return (SpeicherTrinkwasserErwärmerMitZirkulationMerkmale)base.Merkmale; }
			set { base.Merkmale = value; }
		}

        /// <summary>
        /// Same lookup as PwhcAnschluss; both return the outer PWH_C connection.
        /// </summary>
        public virtual Anschluss PwhcEingangsAnschluss
        {
            get { return Anschlüsse["PWH_C"]; }
        }

        IZirkulationsMerkmale IThermischeEnergieErzeugerMitZirkulation.Merkmale
        {
            get { return Merkmale; }
        }

        IZirkulationsMerkmale ITrinkwasserErwärmerMitZirkulation.Merkmale
        {
            get { return Merkmale; }
        }

        public Anschluss PwhcAnschluss
        {
            get { return Anschlüsse["PWH_C"]; }
        }

        /// <summary>
        /// Lists all three segment representatives, where the base lists only PWC and PWH.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten
        {
            get
            {
                return new Einbauteil[]
                {
                    PwcEingangsBauteil.Repräsentant,
                    PwhAusgangsBauteil.Repräsentant,
                    PwhcEingangsBauteil.Repräsentant
                };
            }
        }

        /// <summary>
        /// Runs after the base constructor, so the Merkmale created there is discarded, while
        /// PwcEingangsBauteil and PwhAusgangsBauteil are reused as built there.
        /// </summary>
        public SpeicherTrinkwasserErwärmerMitZirkulation()
        {
            Merkmale = new SpeicherTrinkwasserErwärmerMitZirkulationMerkmale();

            // As with the base segments, the lambda reads ZirkulationsEingangsZetawert on each
            // call, so it reflects the current Merkmale and Produkt.
            PwhcEingangsBauteil = new TrinkwasserErwärmerSegmentMitZetaWert(this, new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                new TrinkwasserAnschluss
                {
                    Anschlusstyp = Anschlusstyp.Eingang,
                    Medium = Medium.PWH_C,
                    Name = "PWH_C",
                },
                new TrinkwasserAnschluss
                {
                    Anschlusstyp = Anschlusstyp.Ausgang,
                    Medium = Medium.PWH_C,
                    Name = "PWH_C_int"
                }
                ),
                () => this.ZirkulationsEingangsZetawert.Value)
            {
                Name = "TWE:PWHC"
            };

            // Replaces the base list, adding "PWH_C" to "PWC" and "PWH" as lookup keys for the
            // connection properties.
            Anschlüsse = new AnschlussCollection(new[]{
                this.PwcEingangsBauteil.Anschluss1,
                this.PwhAusgangsBauteil.Anschluss2,
                this.PwhcEingangsBauteil.Anschluss1
            });

            Einbauteile = new[]
            {
                 PwcEingangsBauteil,
                 PwhAusgangsBauteil,
                 PwhcEingangsBauteil
            };

            // Node "twez" replaces the base node "twe" and joins the three inner ends, so cold
            // inlet, hot outlet and circulation return all meet at one point.
            InterneKnoten = new[]{
                NetworkNode.CreateInternalNode("twez", new[] { PwcEingangsBauteil.Anschluss2,
                                                               PwhAusgangsBauteil.Anschluss1,
                                                               PwhcEingangsBauteil.Anschluss2 }),
            };
        }

        /// <summary>
        /// Calls the base first to re-attach the PWC and PWH providers, then re-attaches the
        /// circulation provider.
        /// </summary>
        public override void OnDeserialize()
        {
            base.OnDeserialize();

            if (this.PwhcEingangsBauteil is TrinkwasserErwärmerSegmentMitZetaWert ausgangBauteil)
                ausgangBauteil.SetZetaWertProvider(() => this.ZirkulationsEingangsZetawert.Value);
        }

        public override void SetProdukt(IProdukt? produkt)
        {
            // The base call sets the PWC and PWH geometry; only the PWH_C geometry is added here,
            // and it is null when no IPwErwärmer product is set.
            base.SetProdukt(produkt);

            PwhcEingangsAnschluss.GeometrieDaten = Produkt?.PwhcAnschluss;
        }

        /// <summary>
        /// The circulation supply is the hot-water outlet itself; there is no separate supply
        /// connection.
        /// </summary>
        public Anschluss ZirkulationsVorlaufAnschluss
        {
            get { return this.PwhAusgangsAnschluss; }
        }

        public Anschluss ZirkulationsRücklaufAnschluss
        {
            get { return this.PwhcEingangsAnschluss; }
        }

        public override string[] TypNamen
        {
            get { return new[] { Resources.BauteilTyp_Trinkwassererwärmer_mit_Zirkulation }; }
        }

        public override string TechnischeDaten
        {
            get { return DisplayName; }
        }

        public ZetaWert? ZirkulationsEingangsZetawert
        {
            get { return Merkmale.FestgelegterEingangsZetaWert ?? Produkt?.PwhcZetaWert ?? ZetaWert.Zero; }
        }

        /// <summary>
        /// Stores a value written from outside through the interface; it is null until something
        /// sets it.
        /// </summary>
        Nullable<Leistung> IThermischerErzeugerMitZirkulation.BerechneteLeistung
        {
            get { return _berechneteZirkulationsLeistung; }
            set { _berechneteZirkulationsLeistung = value; }
        }

        Nullable<Temperatur> IThermischerErzeugerMitZirkulation.BerechneteRücklaufTemperatur
        {
            get { return _berechneteZirkulationsRücklaufTemperatur; }
            set { _berechneteZirkulationsRücklaufTemperatur = value; }
        }

        /// <summary>
        /// The interface's VorlaufTemperatur wraps this non-nullable value, so it never returns
        /// null there.
        /// </summary>
        public Temperatur ZirkulationsVorlaufTemperatur { get; set; }

        Temperatur? IThermischerErzeugerMitZirkulation.VorlaufTemperatur
        {
            get { return ZirkulationsVorlaufTemperatur; }
        }

        /// <summary>
        /// Returns null, and the two limits below return zero, so only the supply temperature
        /// carries data through this interface.
        /// </summary>
        Temperatur? IThermischerErzeugerMitZirkulation.RücklaufTemperatur
        {
            get { return null; }
        }

        Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler
        {
            get { return Temperatur.Zero; }
        }

        Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung
        {
            get { return Temperatur.Zero; }
        }
    }

    /// <summary>
    /// Adds the temperature spread that IZirkulationsMerkmale requires; SpeicherVolumen is a plain
    /// property and raises no change notification.
    /// </summary>
    [Serializable]
    public class SpeicherTrinkwasserErwärmerMitZirkulationMerkmale : SpeicherTrinkwasserErwärmerMerkmale, IZirkulationsMerkmale
    {
        private Nullable<TemperaturDifferenz> _festgelegteTemperaturSpreizung;

        [UserValueProperty]
        public Nullable<TemperaturDifferenz> TemperaturSpreizung
        {
            get { return _festgelegteTemperaturSpreizung; }
            set
            {
                if (_festgelegteTemperaturSpreizung == value)
                    return;

                _festgelegteTemperaturSpreizung = value;
                OnPropertyChanged(nameof(TemperaturSpreizung));
            }
        }

        public Volumen SpeicherVolumen { get; set; }
    }
}
