/*
 * Builds a radiator with a built-in thermostatic valve. Construction runs through the HeizKörper
 * constructor, whose virtual Init call lands here before this class's constructor body runs. Init
 * then creates a VentilHeizkörperVorlauf that joins the valve and the consumer segment, and keeps
 * it in a field. The radiator's valve, representative and accessories are all read through that
 * field, while the valve reads and writes its characteristics through the parent's
 * HeizKörperMerkmale. The valve's product is handed in through SetProduktInternal and is not
 * serialized.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Microsoft.Practices.Unity;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    [Serializable]
    [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<VentilHeizKörperProduktErmittlungsService>))]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizungsanlagen, componentKind.VentilHeizkörper)]
    public class VentilHeizkörper : HeizKörper, IIstBauteilMitNichtEinstellbaremProdukt
    {
        public VentilHeizkörper()
            : base()
        {
        }

        protected override void Init(BauteilMitZweiAnschlüssen vorlauf = null, BauteilMitZweiAnschlüssen rücklauf = null, string anschlussNamenPrefix = "")
        {
            // The field is filled only when no flow part is supplied; Thermostatventil,
            // Repräsentant and Zubehör dereference it, so they rely on this default path.
            if (vorlauf == null)
            {
                _ventilHeizkörperVorlauf = new VentilHeizkörperVorlauf(this);
                vorlauf = _ventilHeizkörperVorlauf;
            }

            // The flow part is non-null at this point, so HeizKörper.Init skips its own default
            // segment.
            base.Init(vorlauf, rücklauf, anschlussNamenPrefix);
        }

        VentilHeizkörperVorlauf _ventilHeizkörperVorlauf;
        public IntegriertesStatischesThermostatventil Thermostatventil => _ventilHeizkörperVorlauf.Thermostatventil;

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Ventilheizkörper };

        /// <summary>
        /// The representative comes from the consumer segment inside the flow part, not from the
        /// valve.
        /// </summary>
        public override Einbauteil Repräsentant => _ventilHeizkörperVorlauf.ThermischerVerbraucher.Repräsentant;

        public void SetThermostatVentilProdukt(IAufKvWertEinstellbaresVentil integriertesThermostatVentilProdukt)
        {
            Thermostatventil.SetProduktInternal(integriertesThermostatVentilProdukt);
        }

        /// <summary>
        /// This yields an empty array when the valve or its accessory list is null, so callers
        /// never receive null.
        /// </summary>
        public ZubehörLink[] Zubehör => Thermostatventil?.Zubehör ?? Array.Empty<ZubehörLink>();
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizungsanlagen, componentKind.IntegriertesStatischesThermostatventil)]
    public class IntegriertesStatischesThermostatventil : StatischesThermostatventil
    {
        public override string DisplayName
        {
            get
            {
                return Resources.Ventilheizkörper_DisplayName;
            }
        }

        public const string VentilEinsatzSymbolId = "VENTILEINSATZ";

        public override string BauteilSymbolId
        {
            get
            {
                return VentilEinsatzSymbolId;
            }
            set
            {
                // do nothing: Symbol ist Ventileinsatz ungeachtet dessen, was sonst versucht wird zu setzen.
            }
        }

        /// <summary>
        /// Because the field is NonSerialized, Produkt is null after deserialization until
        /// SetProduktInternal is called again.
        /// </summary>
        [NonSerialized]
        private IAufKvWertEinstellbaresVentil _integriertesThermostatVentilProdukt;

        [InjectionConstructor]
        public IntegriertesStatischesThermostatventil() : this(null)
        {

        }

        public IntegriertesStatischesThermostatventil(AnschlussCollection anschlussCollection) : base(anschlussCollection)
        {
            // Connections of the integrated valve may not take adapters; with no connections the
            // constructor returns early.
            var ansCollection = this.Anschlüsse;
            if (ansCollection == null) return;
            ansCollection.SetCanHaveAdapters(false);
        }
        #region REDESIGN

        public override void SetRegelDifferenz(double defaultRegelDifferenz)
        {
            // Example: a parent RegelDifferenz of null with a default of 2.0 gives 2.0; a parent
            // value of 1.5 is kept regardless of the default.
            RegelDifferenz = Merkmale.RegelDifferenz ?? defaultRegelDifferenz;
        }

        public new HeizKörperMerkmale Merkmale
        {
            // This reads the parent radiator's characteristics, so ParentBauteil must be set and
            // carry HeizKörperMerkmale, or the getter throws.
            get { return (HeizKörperMerkmale)ParentBauteil.Merkmale; }
            set { throw new InvalidOperationException("Set the 'Merkmale'-property of the parent instead."); }
        }

        public override DatanormLink FestgelegterDatanormLinkThermostatKopf {
            // The thermostat-head link and product-line id are stored in the parent's
            // HeizKörperMerkmale, which raises the change notifications.
            get => Merkmale.FestgelegterDatanormLinkThermostatKopf;
            set => Merkmale.FestgelegterDatanormLinkThermostatKopf = value;

        }

        public override string FestgelegteProduktfolgeIdThermostatKopf
        {
            get => Merkmale.FestgelegteProduktfolgeIdThermostatKopf;
            set => Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value;
        }

        public override IAufKvWertEinstellbaresVentil Produkt => _integriertesThermostatVentilProdukt;

        /// <summary>
        /// Sollte nur vom Produkt-ErmittlungsService aufgerufen werden
        /// </summary>
        internal void SetProduktInternal(IAufKvWertEinstellbaresVentil integriertesThermostatVentilProdukt)
        {
            this._integriertesThermostatVentilProdukt = integriertesThermostatVentilProdukt;
        }

        /// <summary>
        /// This drops only the product reference and does not call the base implementation.
        /// </summary>
        public override void ClearArtikel()
        {
            _integriertesThermostatVentilProdukt = null;
        }
        #endregion
    }

    /// <summary>
    /// Reihenbauteil zur Abbildung eines Ventilheizkörpers, bestehend aus 
    /// - einer [Vorlauf-]Armatur
    /// - einem Thermischen Verbraucher (z.B. Heizkörper (HK) oder Fußbodenheizung (FBH).
    /// </summary>
    [Serializable]
    public class VentilHeizkörperVorlauf : ReihenBauteil
    {
        public VentilHeizkörperVorlauf(VentilHeizkörper ventilHeizkörper)
        {
            // Consumer segment with connections HzkVL (external) and HzkVL1 (internal), owned by
            // the given radiator.
            ThermischerVerbraucher = new ThermischerVerbraucherSegmentMitKvOderZetaWert(
                ventilHeizkörper,
                new AnschlussCollection(
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserVorlauf, Anschlusstyp.Extern, "HzkVL"),
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserVorlauf, Anschlusstyp.Intern,"HzkVL1")
                ));

            // The valve gets its own connection pair, HzkVL2 and HzkVL3; unlike the segment, it
            // receives no radiator reference.
            Thermostatventil = new IntegriertesStatischesThermostatventil(

                new AnschlussCollection(
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserVorlauf, Anschlusstyp.Extern, "HzkVL2"),
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserVorlauf, Anschlusstyp.Intern,"HzkVL3")
                ));

            // Fitting order in the series part is the valve first, then the consumer segment.
            Einbauteile = new BauteilMitZweiAnschlüssen[]
            {
                Thermostatventil,
                ThermischerVerbraucher
            };
        }

        /// <summary>
        /// Die Armatur(en) die den VHK regelbar und/oder absperrbar machen. Üblich ist ein Thermostatventil mit Ventileinsatz. 
        /// </summary>
        public IntegriertesStatischesThermostatventil Thermostatventil { get; }

        public ThermischerVerbraucherSegmentMitKvOderZetaWert ThermischerVerbraucher { get; }
    }
}
