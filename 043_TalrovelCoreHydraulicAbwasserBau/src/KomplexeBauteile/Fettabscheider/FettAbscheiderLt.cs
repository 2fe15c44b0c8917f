using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Abscheideranlagen;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider
{
    /// <summary>
    /// Repräsentiert einen Fettabscheider, der ähnlich einer Abwasserhebeanlage behandelt werden soll (mit Lüftung). 
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.KG, componentKind.Fettabscheider)]
    [ComponentKind(componentTrade.KG, componentKind.KompakterFettabscheider)]
    public class FettAbscheiderLt : KomplexesBauteil, IBauteilMitProdukt, IFettAbscheiderBauteil
    {
        #region Überschreibung

        /// <summary>
        /// Name des Typs
        /// </summary>
        /// <value>
        /// Typname
        /// </value>
        public override string[] TypNamen
        {
            // Unlike the AHA variant, only the fat-separator name is returned, because this part
            // has no lifting station.
            get { return new string[] { Resources.BauteilTyp_Fettabscheider }; }
        }

        /// <summary>
        /// Gibt die Fettleitung mit ihrem Eingangsanschluss zurück.
        /// </summary>
        /// <value>
        /// Der Eingangsanschluss.
        /// </value>
        /// <remarks>
        /// Das Bauteil kann mehrere Eingangsanschlüsse hat.
        /// </remarks>
        public BauteilMitZweiAnschlüssen FettLeitungsSegment { get; }

        /// <summary>
        /// Gibt die Schmutzwasserleitung mit dem Ausgangsanschluss zurück.
        /// </summary>
        /// <value>
        /// Der Ausgangsanschluss.
        /// </value>
        /// <remarks>
        /// Das Bauteil kann mehrere Einbauteile mit Ausgangsanschlüsse enthalten.
        /// </remarks>
        public BauteilMitZweiAnschlüssen SchmutzwasserSegment { get; }

        /// <summary>
        /// Die Lüftungsinnenleitung
        /// </summary>
        public BauteilMitZweiAnschlüssen LüftungsSegment { get; }

        /// <summary>
        /// Gibt oder setzt die Merkmale
        /// </summary>
        public new FettAbscheiderMerkmale Merkmale
        {
            // The cast relies on the constructor assigning a FettAbscheiderMerkmale; another
            // Merkmale type makes this getter throw.
            get { return (FettAbscheiderMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        #endregion

        /// <summary>
        /// Erzeugt eine neue <see cref="FettAbscheiderLt"/>-Instanz.
        /// </summary>
        public FettAbscheiderLt()
        {
            // Merkmale is set first so that the property cast holds from construction on.
            this.Merkmale = new FettAbscheiderMerkmale();

            // Fettleitungssegment
            FettLeitungsSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(new Anschluss[] {
                        new AbwasserAnschluss { Name = "FT", Medium = Medium.Fett, Anschlusstyp = Anschlusstyp.Eingang},
                        new AbwasserAnschluss { Name = "ft.in.int", Medium = Medium.Fett, Anschlusstyp = Anschlusstyp.Ausgang},

            }));

            // Schmutzwasserleitungssegment
            SchmutzwasserSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(new Anschluss[] {
                        new AbwasserAnschluss { Name = "sw.out.int", Medium = Medium.Abwasser, Anschlusstyp = Anschlusstyp.Eingang},
                        new AbwasserAnschluss { Name = "SW", Medium = Medium.Abwasser, Anschlusstyp = Anschlusstyp.Ausgang},

            }));

            // Lüftungsleitungssegment
            LüftungsSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(new Anschluss[] {
                        new AbwasserAnschluss { Name = "LT", Medium = Medium.Luft, Anschlusstyp = Anschlusstyp.Eingang},
                        new AbwasserAnschluss { Name = "lt.in.int", Medium = Medium.Luft, Anschlusstyp = Anschlusstyp.Ausgang},
            }));

            // Einbauteile hinzufügen, Anschlüsse aufnehmen
            this.Einbauteile = new BauteilMitZweiAnschlüssen[] { FettLeitungsSegment, SchmutzwasserSegment, LüftungsSegment };
            // The outer connections are the fat inlet, the waste-water outlet and the vent inlet,
            // one free end of each segment.
            this.Anschlüsse = new AnschlussCollection(new Anschluss[] { FettLeitungsSegment.Anschluss1, SchmutzwasserSegment.Anschluss2, LüftungsSegment.Anschluss1 });

            // interner Knoten hinzufügen
            this.InterneKnoten = new NetworkNode[] { NetworkNode.CreateInternalNode("int-node", FettLeitungsSegment.Anschluss2, SchmutzwasserSegment.Anschluss1, LüftungsSegment.Anschluss2) };
        }
        #region IFettAbscheiderBauteil Implementierung

        /// <summary>
        /// Das gewählte Produkt (Katalog-Dokument) des Bauteils.
        /// </summary>
        /// <value>
        /// Produkt
        /// </value>
        public IFettAbscheider Produkt
        {
            get
            {
                // The cast throws if a non-null product that is not an IFettAbscheider was
                // assigned through the base.
                return (IFettAbscheider)base.Produkt;
            }
        }

        /// <summary>
        /// Nennweite
        /// </summary>
        public Volumenstrom? NominalSize { get; set; }

        /// <summary>
        /// Der Fett-Abfluss/Qs in l/s
        /// </summary>
        public Volumenstrom? FettAbflussQs { get; set; }

        /// <summary>
        /// Anzeigenamen des QS-Typen in l/s
        /// </summary>
        public string FettAbflussQsTypeDisplayName { get; set; }

        /// <summary>
        /// Der Fett-Abfluss aus der Nutzung
        /// </summary>
        public Volumenstrom? FettAbflussNutzung { get; set; }

        /// <summary>
        /// Gibt das Wasservolumen je Essen in Liter (WVE) zurück.
        /// </summary>
        public Volumen? WasserVolumenJeEssenNutzung { get; set; }

        /// <summary>
        /// Der Stoßbelastungsfaktor
        /// </summary>
        public double? StoßbelastungsFaktorNutzung { get; set; }

        /// <summary>
        /// Setzt das Produkt
        /// </summary>
        /// <param name="produkt"></param>
        public override void SetProdukt(IProdukt produkt)
        {
            // The base assignment comes first, since the geometry below is read back through
            // Produkt; with a null product all three outer connections lose their geometry.
            base.SetProdukt(produkt);

            this.FettLeitungsSegment.Anschluss1.GeometrieDaten = this.Produkt?.Zulauf;
            this.SchmutzwasserSegment.Anschluss2.GeometrieDaten = this.Produkt?.Ablauf;
            this.LüftungsSegment.Anschluss1.GeometrieDaten = this.Produkt?.Lüftung;
        }
        #endregion
    }
}
