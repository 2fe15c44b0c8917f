/*
 * A generic wastewater fixture with a single inflow connection. The constructor creates its
 * Merkmale and one wastewater Zuleitung connection that may take adapters. SetProdukt copies the
 * product's wastewater connection geometry onto that connection. The minimum nominal size and the
 * connection value are each resolved from the user value first, then from the product, then from a
 * fixed fallback, so neither ever comes back null.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.SanitärObjekte;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    // One class serves every listed component kind, from sanitary fixtures to shafts and pump
    // units, and nothing in its code varies by kind.
    [BauteilLibrary.Attributes.BauteilRegistration]
    [ComponentKind(componentTrade.Bauwesen, componentKind.Abwasser_AbwasserSonstige)]
    [ComponentKind(componentTrade.Bauwesen, componentKind.Abwasser_AbwasserBeckenDraenageBrunnen_Draenagebrunnen)]
    [ComponentKind(componentTrade.Bauwesen, componentKind.Abwasser_AbwasserBeckenDraenageBrunnen_Rueckhaltebecken)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerToilettenabdeckung)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerPissoir)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerMedizinFertigbecken)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerAbfallbehaelter)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerBadewannenAblauf)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerDusche)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerHandwaschbecken)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerWaschbecken)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerWaschtisch)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.Abwasser_ZusammengesetzteBauteileAbwasser_AbwasserSanitaerBecken)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.UW_SonstigeBauteileUnterwasser_UnterwasserAbwasserSonstige)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.UW_PumpenAggregate_UnterwasserPumpenAggregateDrainagepumpwerke)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.ST_HinterfuellelementeSchaechteSchachtabdeckungen_SonstigeBauteileFreispiegel_Durchlass)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.ST_HinterfuellelementeSchaechteSchachtabdeckungen_SonstigeBauteilefreispiegel_Schacht)]
    [ComponentKind(
        componentTrade.Bauwesen,
        componentKind.XHK_ArmaturenAnlagenbauteile_ArmaturenHausanschlusskasten)]
    [ComponentKind(componentTrade.Bauwesen, componentKind.CE_Dechenrahmen)]
    [ComponentKind(componentTrade.Bauwesen, componentKind.CE_PumpenhebeanlagenSchaechte_PumpenhebeanlagenSchacht)]
    [Serializable]
    public class EntwässerungsObjekt : BauteilMitEinemAnschluss,
        IBauteilMitFixemProdukt,
        IEntwässerungsObjektMitAnschlussWert,
        IEntwässerungsObjekt,
        IEndbauteil
    {
        // The cast assumes the constructor's EntwässerungsObjektMerkmale or another instance of
        // that type was assigned.
        public new EntwässerungsObjektMerkmale Merkmale
        {
            get => (EntwässerungsObjektMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        // ReSharper disable once InheritdocConsiderUsage
        public new ISanitärObjekt Produkt => (ISanitärObjekt)base.Produkt;

        // Returns a new one-element array on each call.
        public override string[] TypNamen
        {
            get { return new string[] { Properties.Resources.BauteilTyp_Entwässerungsobjekt }; }
        }

        // The base call runs first so Produkt reflects the new product; a null product or one
        // without a wastewater connection leaves the geometry null.
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            Anschluss1.GeometrieDaten = Produkt?.AbwasserAnschluss;
        }

        // Example: a user value of 70 gives 70; otherwise the product's minimum connection
        // diameter is converted with Convert.ToInt32; with no product or no diameter the result is
        // 40.
        public int MindestAnschlussNennweite
        {
            get => Merkmale.FestgelegteMindestNennweite
                   ?? (Produkt?.AbwasserAnschluss?.MinimalerVerbindungsdurchmesserInMillimeter != null
                           ? Convert.ToInt32(Produkt.AbwasserAnschluss.MinimalerVerbindungsdurchmesserInMillimeter)
                           : 40);
        }

        // The fallback chain ends in Volumenstrom.Zero, so the result is never null, even without
        // a product.
        public Volumenstrom GetAnschlussWert()
        {
            return Merkmale.FestgelegterAnschlusswert ?? Produkt?.Du ?? Volumenstrom.Zero;
        }

        // Virtual; by default the summed flow is just this object's own connection value.
        public virtual Volumenstrom GetSummenVolumenstrom()
        {
            return GetAnschlussWert();
        }

        // Merkmale is assigned before the connections so that the Merkmale-based getters work
        // right after construction.
        public EntwässerungsObjekt()
        {
            Merkmale = new EntwässerungsObjektMerkmale();
            Anschlüsse = new AnschlussCollection(
                new Anschluss[]
                    {
                        new AbwasserAnschluss(Anschlusstyp.Zuleitung)
                            {
                                // The only connection carries wastewater and is typed as inflow.
                                Medium = Medium.Abwasser
                            }
                    });
            Anschlüsse.SetCanHaveAdapters(true);
        }
    }
}
