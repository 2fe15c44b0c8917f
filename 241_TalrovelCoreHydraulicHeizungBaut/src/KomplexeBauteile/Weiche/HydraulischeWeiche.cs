/*
 * Base for hydraulic separators and flow-through buffer tanks. The constructor builds exactly four
 * segments, two supply and two return, each pairing a neutral outer connection with a neutral
 * inner one. All four inner ends are tied to one internal node "hw". No connection is fixed as
 * inlet or outlet here. The product is read as an IVerteiler: SetProdukt copies its outlet
 * geometry onto all four outer connections, and KvWert exposes its flow coefficient.
 * HydraulischeWeicheMerkmale holds the user-set return temperature. HydraulischeWeicheSegment
 * labels each segment by whether flow enters it from outside.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Verteiler;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche
{
    /// <summary>
    /// Bauteil zur Darstellung einer hydraulischen Weiche.
    /// Anschlüsse werden jeweils den Grundrichtungen HL und RL zugeordnet.
    /// Dementsprechend ist die Modellierung nicht 1:1.
    /// Bauteil ist immer bidirektional!
    /// </summary>
    [Serializable]
    public  abstract class HydraulischeWeiche : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt, IBauteilMitVerteilerProdukt
    {
        // IBeschriftbar: the label type is the component type; the layer is assigned by the drawing.
        public string GetBeschriftungsTyp() => GetType().Name;
        /// <summary>
        /// The labelled object's ID is the component's ObjectId.
        /// </summary>
        public string BeschriftetesObjektId => ObjectId;
        public string BeschriftungsLayer { get; set; }
        /// <summary>
        /// Alias: reading or writing DatanormLink reads or writes AusgelegterArtikel, so the two
        /// never differ.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
        #region Membervariablen

        /// <summary>
        /// The four segment properties are assigned only in the constructor, so the segments and
        /// their connections stay fixed for the component's lifetime.
        /// </summary>
        public HydraulischeWeicheSegment Vorlauf1 { get; }

        public HydraulischeWeicheSegment Vorlauf2 { get; }

        public HydraulischeWeicheSegment Rücklauf1 { get; }

        public HydraulischeWeicheSegment Rücklauf2 { get; }

        /// <summary>
        /// Gibt den verwendeten Verteiler zurück
        /// </summary>
        public IVerteiler Produkt => (IVerteiler)base.Produkt;

        /// <summary>
        /// Sofern ein Produkt zugewiesen wurde, wird der KvWert des Produktes zurückgegeben, ansonsten null
        /// </summary>
        public KvWert? KvWert => Produkt?.KvWert;
        #endregion

        public override string[] TypNamen => new[] { Resources.BauteilTyp_Hydraulische_Weiche };

        /// <summary>
        /// All four segments are built the same way, with outer names vl1, vl2, rl1 and rl2 and
        /// inner names ending in "-int". Each outer name carries the medium passed in for its side.
        /// </summary>
        protected HydraulischeWeiche(Medium vorlaufMedium, Medium rücklaufMedium)
        {
            Vorlauf1 = new HydraulischeWeicheSegment(this, new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
                    (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Neutral, "vl1")
                    , (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Neutral, "vl1-int")));

            Vorlauf2 = new HydraulischeWeicheSegment(this, new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
                    (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Neutral, "vl2")
                    , (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(vorlaufMedium, Anschlusstyp.Neutral, "vl2-int")));

            Rücklauf1 = new HydraulischeWeicheSegment(this, new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
                    (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Neutral, "rl1")
                    , (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Neutral, "rl1-int")));

            Rücklauf2 = new HydraulischeWeicheSegment(this, new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(
                    (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Neutral, "rl2")
                    , (HydraulikAnschluss)ThermischerAnschluss.CreateAnschluss(rücklaufMedium, Anschlusstyp.Neutral, "rl2-int")));

            // Einbauteile and Anschlüsse share the order Vorlauf1, Vorlauf2, Rücklauf1, Rücklauf2,
            // so Anschlüsse[i] is the outer end of Einbauteile[i].
            Einbauteile = new[] { Vorlauf1, Vorlauf2, Rücklauf1, Rücklauf2 };

            Anschlüsse = new AnschlussCollection(new[]
                                                    {
                                                        Vorlauf1.Anschluss1
                                                        , Vorlauf2.Anschluss1
                                                        , Rücklauf1.Anschluss1
                                                        , Rücklauf2.Anschluss1
                                                    });

            // One node joins the supply and return inner ends, which connects the two sides inside
            // the component.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("hw",
                                            new[]
                                            {
                                                Vorlauf1.Anschluss2
                                                , Vorlauf2.Anschluss2
                                                , Rücklauf1.Anschluss2
                                                , Rücklauf2.Anschluss2
                                            })
                                          };


            // Default Merkmale for a plain separator; the buffer-tank subclasses replace it in
            // their own constructors, which run after this one.
            this.Merkmale = new HydraulischeWeicheMerkmale();
        }

        #region Funktionen
        /// <summary>
        /// Setzt das Produkt des Verteilers und sorgt dafür, dass die GeometrieDaten der Anschlüsse korrekt gesetzt werden.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            // With a null product, all four outer connections get null geometry.
            base.SetProdukt(produkt);

            foreach (var anschluss in Anschlüsse)
            {
                // Geometriedaten des Produktes an den Anschlüssen speichern
                anschluss.GeometrieDaten = Produkt?.AbgangsAnschluss;
            }
        }
        #endregion

        #region Eigenschaften
        public new HydraulischeWeicheMerkmale Merkmale
        {
            // Throws InvalidCastException if something other than a HydraulischeWeicheMerkmale was
            // set through the base property.
            get { return (HydraulischeWeicheMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Der interne Massenstrom, bzw. der kleinere der Massenströmen der beiden in das Bauteil führenden Wege.
        /// </summary>
        public Massenstrom? InternerMassenstrom { get; set; }
        #endregion
    }

    [Serializable]
    public class HydraulischeWeicheMerkmale : BauteilMerkmale
    {
        private Temperatur? _festgelegteRücklaufTemperatur;

        [UserValueProperty]
        public Temperatur? FestgelegteRücklaufTemperatur
        {
            get { return _festgelegteRücklaufTemperatur; }
            set
            {
                // Comparing nullable values treats null and null as equal, so setting the same
                // value, or null again, raises no PropertyChanged.
                if (value != _festgelegteRücklaufTemperatur)
                {
                    _festgelegteRücklaufTemperatur = value;
                    OnPropertyChanged(nameof(FestgelegteRücklaufTemperatur));
                }
            }
        }
    }

    [Serializable]
    public class HydraulischeWeicheSegment : VerteilerOderWeichenSegment, IIstBauteilMitAuslegungsAbhängigerBeschreibung
    {
        #region Konstruktor
        /// <summary>
        /// The base constructor receives anschlüsse, and the constructor body assigns it to
        /// Anschlüsse again.
        /// </summary>
        public HydraulischeWeicheSegment(IBauteilMitVerteilerProdukt parentBauteil, AnschlussCollection anschlüsse)
            : base(parentBauteil, anschlüsse)
        {
            this.Anschlüsse = anschlüsse;
        }
        #endregion
        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // If the connection where flow enters for the given direction is the external one, the
            // segment is labelled as input; otherwise as output. Flow coming from outside into vl1
            // therefore gives "Eingang".
            string anschlussTyp = GetEingangsAnschluss(teilstreckenFließrichtung).IstExternerAnschluss ? Resources.AnschlussTyp_Eingang : Resources.AnschlussTyp_Ausgang;
            // The medium comes from Anschluss1, the outer end, which carries the same medium as
            // the inner end.
            return $"{this.ParentBauteil.DisplayName} ({this.Anschluss1.Medium}-{anschlussTyp})";
        }
    }
}
