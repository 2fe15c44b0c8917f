/*
 * Models a cold-water cooler as a complex component built from a PwcAusgang segment and a
 * circulation series component made of pump, check valve and apparatus. The internal node "km"
 * joins the segment's inner connection to the series component's internal connection, so only
 * PwcOut and the external Pwcc connection are exposed. The apparatus gets its pressure loss
 * through a callback that reads KvWert, which prefers the entered KvWertZirkulation over the
 * product's value. Products can only be assigned through
 * KaltwasserKühlerProduktErmittlungsService, which resolves the cooler and pump products and hands
 * both to SetProduktInternal.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc
{
    using System;

    using System.Windows.Media.Media3D;
    
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Common.Physics.Hydraulics;
    using Talrovel.Common.PinkPersistence;
    using Talrovel.Common.Utilities;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Extensions;
    using Talrovel.Core.Hydraulic.Produkte;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.Pumpen;
    using Talrovel.Material.TechnicalData.Repositories;
    using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

    /// <summary>
    /// Beinhaltet die Bauteile, die im Produkt-Werkzeugkasten als Komponenten des Bauteils <see cref="KaltwasserKühler"/> dargestellt werden:
    /// Kaltwasserkühler
    ///   Kaltwasserkühler
    ///   Kaltwasserkühler Zirkulation
    ///     Pumpe
    ///     Rückflussverhinderer
    /// </summary>
    [Serializable]
    [ProduktErmittlungsService(typeof(ProduktErmittlungsServiceFactory<KaltwasserKühlerProduktErmittlungsService>))]
    [BauteilRegistration]
    [ComponentKind(componentTrade.fVents, componentKind.kg0)]
    public class KaltwasserKühler : KomplexesBauteil, IZirkulationsAnschlüsse, IThermischeEnergieErzeugerMitZirkulation, IDeserializable, IBauteilMitFixemProdukt
    {
        public KaltwasserKühlerZirkulationsReihenBauteil PwccReihenBauteil { get; }

        public KaltwasserKühlerSegment PwcAusgang { get; }

        /// <summary>
        /// The circulation supply leaves through the segment's outer PwcOut connection, Anschluss2.
        /// </summary>
        public Anschluss ZirkulationsVorlaufAnschluss
        {
            get
            {
                return this.PwcAusgang.Anschluss2;
            }
        }

        /// <summary>
        /// The circulation return enters through the pump's start connection, which the series
        /// component exposes as ExternerPwccAnschluss.
        /// </summary>
        public Anschluss ZirkulationsRücklaufAnschluss
        {
            get
            {
                return this.PwccReihenBauteil.ExternerPwccAnschluss;
            }
        }

        public override string BauteilKürzel => "WT";

        public override string[] TypNamen
        {
            get
            {
                return new[] { Properties.Resources.BauteilTyp_Kaltwasserkühler };
            }
        }

        /// <summary>
        /// The cast assumes base.Merkmale holds a KaltwasserKühlerMerkmale, which the constructor
        /// sets first; assigning another features type makes this getter throw
        /// InvalidCastException.
        /// </summary>
        public KaltwasserKühlerMerkmale Merkmale
        {
            get
            {
                return (KaltwasserKühlerMerkmale)base.Merkmale;
            }

            set
            {
                base.Merkmale = value;
            }
        }

        /// <summary>
        /// An entered KvWertZirkulation wins; otherwise the product's Kv value is used, and with
        /// neither the result is null, which the apparatus turns into zero pressure loss.
        /// </summary>
        public KvWert? KvWert
        {
            get
            {
                return this.Merkmale.KvWertZirkulation ?? this.Produkt?.KvWert;
            }
        }

        public override Einbauteil Repräsentant
        {
            get
            {
                return this.PwccReihenBauteil.Repräsentant;
            }
        }

        public KaltwasserKühler()
        {
            // Merkmale must be set before anything reads KvWert, since that getter casts
            // base.Merkmale.
            this.Merkmale = new KaltwasserKühlerMerkmale();
            this.PwcAusgang =
                new KaltwasserKühlerSegment(
                    new ZweiVerbundeneAnschlüsse<TrinkwasserAnschluss>(
                        new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.StartAnschluss, Medium = Medium.TrinkwasserKalt, Name = @"PwcOut_int" },
                        new TrinkwasserAnschluss { Anschlusstyp = Anschlusstyp.ZielAnschluss, Medium = Medium.TrinkwasserKalt, Name = @"PwcOut" }), 
                        Properties.Resources.BauteilName_KaltwasserKühler_PWC_Ausgang) { Name = "KM:PwcOut" };
            
            // The lambda is evaluated on every pressure-loss calculation, so later changes to
            // Merkmale or Produkt take effect without rebuilding the part.
            this.PwccReihenBauteil = new KaltwasserKühlerZirkulationsReihenBauteil(() => this.KvWert) { Name = "KM:Pwcc" };

            this.Anschlüsse = new AnschlussCollection(this.PwcAusgang.Anschluss2, this.PwccReihenBauteil.ExternerPwccAnschluss);
            this.Einbauteile = new Einbauteil[] { this.PwcAusgang, this.PwccReihenBauteil };
            // The node "km" ties PwcOut_int to Pwcc_int, joining the outlet segment and the
            // circulation path inside the component.
            this.InterneKnoten = new INetworkNode[] { NetworkNode.CreateInternalNode("km", this.PwcAusgang.Anschluss1, this.PwccReihenBauteil.InternerPwccAnschluss) };
        }

        /// <summary>
        /// Falls back to Temperatur.Zero, so this getter yields a value even when no Vorlauf
        /// temperature was entered.
        /// </summary>
        public Temperatur? VorlaufTemperatur
        {
            get { return this.Merkmale.VorlaufTemperatur ?? Temperatur.Zero; }
        }

        /// <summary>
        /// Adds the spread, or zero when none is set, to the supply temperature; for example a
        /// VorlaufTemperatur of 10 and a TemperaturSpreizung of 2 give 12.
        /// </summary>
        public Temperatur? RücklaufTemperatur
        {
            get { return this.VorlaufTemperatur + (this.Merkmale.TemperaturSpreizung ?? TemperaturDifferenz.Zero); }
        }

        public Leistung? BerechneteLeistung { get; set; }

        public Temperatur? BerechneteRücklaufTemperatur { get; set; }

        Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile.IZirkulationsMerkmale IThermischeEnergieErzeugerMitZirkulation.Merkmale => Merkmale;

        /// <summary>
        /// Both temperature limits of this interface are fixed at Temperatur.Zero for this
        /// component.
        /// </summary>
        Talrovel.Common.Domaintypes.Thermodynamik.Temperatur IThermischerErzeugerMitZirkulation.MaximumTemperaturregler => Temperatur.Zero;

        Talrovel.Common.Domaintypes.Thermodynamik.Temperatur IThermischerErzeugerMitZirkulation.SicherheitsTemperaturBegrenzung => Temperatur.Zero;

        /// <summary>
        /// Rebinds the apparatus's Kv callback to this instance after deserialization, so pressure
        /// loss again follows this cooler's Merkmale and Produkt.
        /// </summary>
        public void OnDeserialize()
        {
            this.PwccReihenBauteil.PwccApparat.SetKvWertCallback(() => this.KvWert);
        }

        /// <summary>
        /// Any connection of the series component, including inner ones such as pumpe_out, reports
        /// the position of the external Pwcc node, or null when that connection has no node.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            if (this.PwccReihenBauteil.IstAnschlussVonEinbauteil(anschluss))
            {
                return this.PwccReihenBauteil.ExternerPwccAnschluss.Node?.Position;
            }

            return base.GetAnschlussPosition(anschluss);
        }

        public IKaltwasserKühler Produkt
        {
            get
            {
                return (IKaltwasserKühler)base.Produkt;
            }
        }

        /// <summary>
        /// Always throws, so callers cannot bypass the service that also sets connection geometry
        /// and the pump product.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            throw new System.InvalidOperationException(
                @"Um das Produkt einer 'KaltwasserKühler' zu setzen muss der 'KaltwasserKühlerProduktErmittlungsService' verwendet werden.");
        }

        /// <summary>
        /// Called by the service; a null produkt clears the product and sets both connection
        /// geometries to null.
        /// </summary>
        internal void SetProduktInternal(IProdukt produkt, IPhysicalPump pumpenProdukt)
        {
            base.SetProdukt(produkt);

            // Produkt hinenschreiben
            this.ZirkulationsVorlaufAnschluss.GeometrieDaten = this.Produkt?.PwcAusgang;
            this.ZirkulationsRücklaufAnschluss.GeometrieDaten = this.Produkt?.PwccEingang;
            this.PwccReihenBauteil.Pumpe.Merkmale.EingestelltesPumpenProdukt.PhysicalPump = pumpenProdukt;
        }
    }
    
    /// <summary>
    /// Produkt-Ermittlungsservice für einen <see cref="KaltwasserKühler"/>.
    /// </summary>
    public class KaltwasserKühlerProduktErmittlungsService : IProduktErmittlungsService
    {
        /// <summary>
        /// When datanormLink is null, both products stay null and SetProduktInternal clears the
        /// cooler's product data.
        /// </summary>
        public void SetProdukt(ITechnischeDatenRepository technischeDatenRepository, IBauteilMitDatanormLink bauteil, DatanormLink datanormLink)
        {
            // Any other bauteil type, and null, is rejected with ArgumentException.
            var kaltwasserKühler = bauteil as KaltwasserKühler;
            if (kaltwasserKühler == null)
            {
                throw new System.ArgumentException("Service 'KaltwasserKühlerProduktErmittlungsService' darf nur für Bauteile vom Typ 'KaltwasserKühler' aufgerufen werden.");
            }

            IKaltwasserKühler produkt = null;
            IPhysicalPump pumpenProdukt = null;
            if (datanormLink != null)
            {
                produkt = kaltwasserKühler.GetProdukt<IKaltwasserKühler>(technischeDatenRepository, datanormLink);
                // The pump is looked up through the link stored on the cooler product, so the pump
                // product depends on which cooler product was found.
                pumpenProdukt = kaltwasserKühler.GetProdukt<IPhysicalPump>(technischeDatenRepository, produkt.DatanormLinkPwccPumpe);
            }

            kaltwasserKühler.SetProduktInternal(produkt, pumpenProdukt);
        }
    }
}
