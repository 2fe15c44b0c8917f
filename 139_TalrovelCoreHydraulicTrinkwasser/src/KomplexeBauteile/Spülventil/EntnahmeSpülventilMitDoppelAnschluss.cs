/*
 * Models one flushing draw-off fitting with two supply inlets as a composite of two
 * EntnahmeSpülventilSubBauteil instances that share a single
 * EntnahmeSpülventilMitDoppelAnschlussMerkmale object. Each sub-component sees the shared features
 * through its own adapter. The adapter exposes that valve's own ZapfStelle but the common
 * SpülventilMerkmale and consumer settings. The composite publishes the two sub-components' inlets
 * as its connections and their valve and consumer parts as its built-in parts. Assigning a product
 * copies the inlet geometry to both sub-components and clears user-entered flow and pressure, so
 * the Try methods then fall back to the product's values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Produkte;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil
{
    [Serializable]
    [BauteilRegistration]
    [ProduktErmittlungsVerhalten(ErlaubeNennweitenVerkleinerung = true)]
    [ComponentKind(componentTrade.SanitaryHeatingAC, componentKind.Rohrnetzdaten_Spuelarmatur_Entnahmearmatur)]
    public class EntnahmeSpülventilMitDoppelAnschluss :
        KomplexesBauteil,
        IVerbraucher,
        IEndbauteil,
        IRohrnetzBauteil,
        IBauteilMitRegelungsMerkmalen,
        IDeserializable,
        IBauteilMitFixemProdukt,
        IBauteilMitProdukt,
        IMaterialListenBauteil,
        IBauteilMitDatanormLink,
        IBauteilMitProduktAbhängigemRegelungsTyp,
        ISpülBauteil
    {
        /// <summary>
        /// DatanormLink reads and writes the same AusgelegterArtikel value, so setting either one
        /// changes the other.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        public EntnahmeSpülventilMitDoppelAnschluss()
        {
            // The shared feature object must exist before the adapters below are built, because
            // their constructors read its children.
            Merkmale = new EntnahmeSpülventilMitDoppelAnschlussMerkmale();
            // Volume flow is the default calculation type; the adapters forward this setting, so
            // both sub-components see it.
            Merkmale.DurchflussBerechnungsTypDefault = DurchflussBerechnungsTyp.Volumenstrom;
            // Marks the fitting as relevant for flushing; the adapters forward IstSpülrelevant, so
            // the flag holds for both valves.
            Merkmale.IstSpülrelevant= true;

            // Adapter for the first valve: its ZapfStelle comes from EntnahmeSpülventilMerkmale1
            // and its valve features from the shared SpülventilMerkmale; both selector lambdas
            // read Merkmale on each call rather than capturing the current object.
            EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter adapter1 = new EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter(Merkmale, () => Merkmale.EntnahmeSpülventilMerkmale1.ZapfStelle, () => Merkmale.SpülventilMerkmale);
            // Through this closure the sub-component always receives the same adapter instance.
            EntnahmeSpülventil1 = new EntnahmeSpülventilSubBauteil(this, () => adapter1);
            // Same wiring for the second valve, differing only in taking its ZapfStelle from
            // EntnahmeSpülventilMerkmale2.
            EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter adapter2 = new EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter(Merkmale, () => Merkmale.EntnahmeSpülventilMerkmale2.ZapfStelle, () => Merkmale.SpülventilMerkmale);
            EntnahmeSpülventil2 = new EntnahmeSpülventilSubBauteil(this, () => adapter2);

            // Built-in parts in order: valve and consumer part of the first sub-component, then
            // those of the second.
            Einbauteile = new Einbauteil[]
                {
                    EntnahmeSpülventil1.Spülventil,
                    EntnahmeSpülventil1.EinzelVerbraucherPw,
                    EntnahmeSpülventil2.Spülventil,
                    EntnahmeSpülventil2.EinzelVerbraucherPw,
                };
            // The first connection of each sub-component becomes an inlet of the composite, named
            // PWC1.IN and PWC2.IN.
            EntnahmeSpülventil1.Anschlüsse[0].Name = "PWC1.IN";
            EntnahmeSpülventil1.Anschlüsse[0].Anschlusstyp = Anschlusstyp.Eingang;
            EntnahmeSpülventil2.Anschlüsse[0].Name = "PWC2.IN";
            EntnahmeSpülventil2.Anschlüsse[0].Anschlusstyp = Anschlusstyp.Eingang;
            // The composite's connections are just these two inlets, with PWC2.IN at index 0 and
            // PWC1.IN at index 1.
            Anschlüsse = new AnschlussCollection(EntnahmeSpülventil2.Anschlüsse[0], EntnahmeSpülventil1.Anschlüsse[0]);
        }

        /// <summary>
        /// Only a replaced Merkmale object needs extra work; every other property name is handled
        /// by the base call alone.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(Merkmale):
                    if (base.Merkmale is EntnahmeSpülventilMitDoppelAnschlussMerkmale merkmale)
                    {
                        // Assigning each child to itself runs its setter, which removes and then
                        // re-adds the parent's handler. A child that was attached without the
                        // setter thus ends up subscribed, and one existing subscription is not
                        // doubled.
                        merkmale.EntnahmeSpülventilMerkmale1 = merkmale.EntnahmeSpülventilMerkmale1;
                        merkmale.EntnahmeSpülventilMerkmale2 = merkmale.EntnahmeSpülventilMerkmale2;
                        merkmale.SpülventilMerkmale = merkmale.SpülventilMerkmale;
                    }
                    break;
            }
        }

        /// <summary>
        /// <see cref="IVerbraucher.Merkmale"/>
        /// </summary>
        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        /// <summary>
        /// Repräsentatives Bauteil 
        /// </summary>
        public EntnahmeSpülventilSubBauteil EntnahmeSpülventil1 { get; set; }

        /// <summary>
        /// Repräsentatives  Bauteil
        /// </summary>
        public EntnahmeSpülventilSubBauteil EntnahmeSpülventil2 { get; set; }

        /// <summary>
        /// Merkmale
        /// </summary>
        public new EntnahmeSpülventilMitDoppelAnschlussMerkmale Merkmale
        {
            // A null base value yields null; features of another type make the cast throw
            // InvalidCastException.
            get { return (EntnahmeSpülventilMitDoppelAnschlussMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Deserialisiertes Ergebnis aufbauen
        /// </summary>
        public void OnDeserialize()
        {
            // Unlike the constructor, these functions build a new adapter on every call. Each
            // construction again points both children's valve-feature selectors at the shared
            // SpülventilMerkmale.
            EntnahmeSpülventil1.SetMerkmaleFunc(() => new EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter(Merkmale, () => Merkmale.EntnahmeSpülventilMerkmale1.ZapfStelle, () => Merkmale.SpülventilMerkmale));
            EntnahmeSpülventil2.SetMerkmaleFunc(() => new EntnahmeSpülventilMitDoppelAnschlussToEntnahmeSpülventilMerkmaleAdapter(Merkmale, () => Merkmale.EntnahmeSpülventilMerkmale2.ZapfStelle,  () => Merkmale.SpülventilMerkmale));
        }

        /// <summary>
        /// <see cref="IBauteilMitRegelungsMerkmalen"/>
        /// </summary>
        public RegelungsMerkmale GetRegelungsMerkmale()
        {
            // Both valves share one SpülventilMerkmale, so one set of control features serves the
            // whole fitting.
            return Merkmale.SpülventilMerkmale;
        }

        /// <summary>
        /// Liste der Typnamen.
        /// </summary>
        public override string[] TypNamen
        {
            get { return new[] { Properties.Resources.BauteilTyp_Hygienespülung_mit_Doppelanschluss }; }
        }

        /// <summary>
        /// Druckverlustberechnung
        /// </summary>
        public IArmaturMitNennweitenAbhängigenDruckverlust DruckverlustBerechnung { get { return Produkt; } }

        /// <summary>
        /// Produkt
        /// </summary>
        public virtual IEntnahmeArmatur Produkt { get { return (IEntnahmeArmatur)base.Produkt; } }

        /// <summary>
        /// Produkt setzen
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            // The base call comes first so that Produkt below already returns the new product;
            // with no product, both inlets receive null geometry.
            base.SetProdukt(produkt);
            // Übernahme der Produkt Geometriedaten als Bauteilgeometrie
            EntnahmeSpülventil1.Eingang.GeometrieDaten = Produkt?.Eingang;
            EntnahmeSpülventil2.Eingang.GeometrieDaten = Produkt?.Eingang;
            // Produktwechsel löscht die Merkmale
            if (EntnahmeSpülventil1.Merkmale.ZapfStelle.MindestFließDruck != null)
                EntnahmeSpülventil1.Merkmale.ZapfStelle.MindestFließDruck = null;
            // User-entered flow and minimum flow pressure of both valves are cleared, writing only
            // where a value is present. Afterwards TryGetVolumenstrom and TryGetMindestFließDruck
            // return the product's values.
            if (EntnahmeSpülventil1.Merkmale.ZapfStelle.Volumenstrom != null)
                EntnahmeSpülventil1.Merkmale.ZapfStelle.Volumenstrom = null;
            if (EntnahmeSpülventil2.Merkmale.ZapfStelle.MindestFließDruck != null)
                EntnahmeSpülventil2.Merkmale.ZapfStelle.MindestFließDruck = null;
            if (EntnahmeSpülventil2.Merkmale.ZapfStelle.Volumenstrom != null)
                EntnahmeSpülventil2.Merkmale.ZapfStelle.Volumenstrom = null;
        }

        /// <summary>
        /// Versucht erlaubte Regelungstypen zu ermitteln.
        /// </summary>
        public IEnumerable<string> TryGetErlaubteRegelungsTypen()
        {
            // Without a product the expression is null, and null != true, so a missing product and
            // an empty list both return null rather than an empty sequence.
            if (Produkt?.AvailableReglungsIds.Any() != true) return null;
            return Produkt.AvailableReglungsIds;
        }

        /// <summary>
        /// Tries get volumenstrom.
        /// </summary>
        public Volumenstrom? TryGetVolumenstrom(Medium medium)
        {
            // Only the first valve's user value is read; if it is null, the product value for an
            // undefined consumer variant is used, and without a product the result is null.
            // Example: a user value of 0.25 l/s on valve 1 is returned whatever the product
            // states.
            return EntnahmeSpülventil1.Merkmale.ZapfStelle.Volumenstrom ??
                   Produkt?.GetVolumenstromAusProduktZuweisung(medium, VerbraucherVariante.Undefiniert, null, false, this);
        }

        /// <summary>
        /// Tries get MindestFließDruck.
        /// </summary>
        public Druck? TryGetMindestFließDruck(Medium medium)
        {
            // Same fallback order as TryGetVolumenstrom: the first valve's user value, then the
            // product, else null.
            return EntnahmeSpülventil1.Merkmale.ZapfStelle.MindestFließDruck ??
                    Produkt?.GetMindestFließDruckAusProduktZuweisung(medium, VerbraucherVariante.Undefiniert, null, false, this);
        }

    }
}
