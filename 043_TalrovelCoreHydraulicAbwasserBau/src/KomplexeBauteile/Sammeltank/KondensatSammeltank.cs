namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
    using Talrovel.Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Marker;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Material.TechnicalData;
    using Talrovel.Material.TechnicalData.Pumpen;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using Talrovel.Material.TechnicalData.Verteiler;
    using System;
    using System.Linq;

    /// <summary>
    /// Kondensatsammeltank mit einem Ausgang und mehreren Eingängen.
    /// </summary>
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.KondensatSammeltank)]

    [Serializable]
    public class KondensatSammeltank : KomplexesBauteil, IBauteilMitInitMethode, IBauteilMitFixemProdukt
    {
        #region Properties

        /// <inheritdoc/>
        public override string[] TypNamen => new[]
       {
            Resources.BauteilTyp_Kondensatsammeltank
        };

        /// <summary>
        /// Liefert die Segmente des Tanks.
        /// Index 0 stellt den Ausgang des Tanks dar. Dieser wird niemals mit einem Segment aus einer Kascadierung verbunden sein.
        /// Alle anderen Segmente k?nnen in einer Kaskadierung mit einem anderen Tank verbunden sein. Die Verbindung
        /// auf der Ausgangsseite des Tanks.
        /// </summary>
        public SammeltankSegment[] TankSegmente { get; set; } = null;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="KondensatSammeltank" /> Klasse.
        /// </summary>
        public KondensatSammeltank()
        {
            // Segments, connections and the internal node are only built by Init; until it runs,
            // Anschlüsse and TankSegmente stay unset.
            Merkmale = new BauteilMerkmale();
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Initialisiert das Bauteil.
        /// <see cref="IBauteilMitInitMethode" />
        /// </summary>
        /// <param name="anschlussAnzahl">Die anzah inkl. Ausgang.</param>
        public void Init(int anschlussAnzahl)
        {
            // anschlussAnzahl includes the outlet. For example, 4 gives segments "Out", "In-1",
            // "In-2" and "In-3".
            var segmentAnschluesse1 = new Anschluss[anschlussAnzahl];
            var segmentAnschluesse2 = new Anschluss[anschlussAnzahl];

            this.TankSegmente = new SammeltankSegment[anschlussAnzahl];

            for (int i = 0; i < anschlussAnzahl; i++)
            {
                // Index 0 is always the outlet; all higher indices are inlets.
                var name = i == 0 ? "Out" : $"In-{i}";
                // Segment 0 is reversed: its outer end is an output and its inner end an input,
                // the opposite of every inlet segment.
                var typeSegment1 = i == 0 ? Anschlusstyp.Ausgang : Anschlusstyp.Eingang;
                var typeSegment2 = i == 0 ? Anschlusstyp.Eingang : Anschlusstyp.Ausgang;

                var anschlussSegment = new Anschluss[2]
                {
                    new AbwasserAnschluss(typeSegment1){ Name = name, Medium = Medium.Schmutzwasser},
                    new AbwasserAnschluss(typeSegment2){ Name = name + "-Int", Medium = Medium.Schmutzwasser}
                };

                // Each segment gets its own two-connection collection; its outer end becomes part
                // of the tank's external connections.
                var anschlussCollection = new AnschlussCollection(anschlussSegment);
                this.TankSegmente[i] = new SammeltankSegment(this, anschlussCollection);
                segmentAnschluesse1[i] = this.TankSegmente[i].Anschluss1;
                segmentAnschluesse2[i] = this.TankSegmente[i].Anschluss2;
            }

            Einbauteile = TankSegmente;
            // The external connection order follows the segment index, so the first external
            // connection is always the outlet.
            Anschlüsse = new AnschlussCollection(segmentAnschluesse1);
            // All inner ends meet in one internal node, so every inlet reaches the outlet only
            // through it.
            InterneKnoten = new[] { NetworkNode.CreateInternalNode("kst", segmentAnschluesse2) };
        }

        #endregion Methods

        #region Produktinterface

        //            A
        //            |
        //   Out -o---o-
        // In------o-|
        public IGeometrieAnschlussDaten Ausgang => this.Produkt?.SeitlicherStutzenAnschluss;

        /// <summary>
        /// Der Anschlussdurchmesser am Tank
        /// </summary>
        public virtual int AusgangsNennweite => Convert.ToInt32(this.Ausgang?.MinimalerVerbindungsdurchmesserInMillimeter ?? 40);

        /// <summary>
        /// Liefert das Produkt an das das aktuelle Bauteil gebunden ist.
        /// </summary>
        public new IVerteiler Produkt => (IVerteiler) base.Produkt;

        /// <summary>
        /// Setzt das Produkt, welches im Bauteil enthalten ist.
        /// </summary>
        /// <param name="produkt">Das Produkt was im Bauteil enthalten ist.</param>
        public override void SetProdukt(IProdukt produkt)
        {
            // Set the product before reading geometry, because the Produkt and Ausgang lookups
            // below depend on it.
            base.SetProdukt(produkt);

            // Every connection first gets the branch geometry; with no product set, each one gets
            // null.
            foreach (var anschluss in this.Anschlüsse)
                anschluss.GeometrieDaten = this.Produkt?.AbgangsAnschluss;

            // Done after the loop so that the outlet's side-branch geometry replaces the branch
            // geometry given to it above. This needs Init to have run with at least one
            // connection.
            this.Anschlüsse.First().GeometrieDaten = this.Ausgang;
        }

        #endregion Produktinterface

        /// <summary>
        /// Liefert oder setzt die L?nge der Sammelanschlussleitung.
        /// Diese muss ins Ryohr Formel Men? eingegeben werden zur ermittlung der maximalen Schlauchlaenge auf der Saugseite.
        /// </summary>
        public Länge? LängeSammelanschlussleitung { get; set; } = null;

        /// <summary>
        /// Liefert oder setzt den Delta H Wert Steigleitung.
        /// Dieser muss ins Ryohr Formel eingegeben werden zur ermittlung der maximalen Schlauchlaenge auf der Saugseite.
        /// In die Formel muss der Gesamtenergieunterschied eingegeben werden. Daher muss das geodätische H (DeltaH)
        /// </summary>
        public Länge? DeltaHSteigleitung { get; set; } = null;

        /// <summary>
        /// Liefert oder setzt den Delta H Wert der Sammelleitung Saugseite.
        /// Dieser muss ins Ryohr Formel eingegeben werden zur ermittlung der maximalen Schlauchlaenge auf der Saugseite.
        /// In die Formel muss der Gesamtenergieunterschied eingegeben werden. Daher muss das geodetische H (DeltaH)
        /// </summary>
        public Länge? DeltaHSammelleitung { get; set; } = null;

        /// <summary>
        /// Die maximal zul?ssige L?nge der Sammenleitung auf der Saugseite.
        /// Darf im Sonderfall von der Empfohlenenl?nge abweichen.
        /// </summary>
        public Länge? MaximalZulässigeGesamtlängeEal { get; set; } = null;

        /// <summary>
        /// Liefert die maximal m?gliche Anzahl Anschl?sse eines Kondensatsammeltankes. Daf?r muss man von der Anschlussanzahl
        /// des Bauteiels noch einen Abg?nge abziehen.
        /// </summary>
        public int MaximaleAnzahlEingänge => this.Anschlüsse.Length - 1;

        /// <summary>
        /// Liefert oder setzt die Anzahl der angeschlossenen Abl?ufe.
        /// Diese muss ins Ryohr Formel Men? eingegeben werden zur ermittlung der maximalen Schlauchlaenge auf der Saugseite.
        /// </summary>
        public int? AnzahlAngeschlosseneAbläufe { get; set; } = null;

        /// <summary>
        /// Liefet den Saugseitendelta h wert
        /// </summary>
        public Länge DeltaHSaugseite => this.DeltaHSteigleitung.Value + this.DeltaHSammelleitung.Value;

        /// <summary>
        /// Ermittelt die maximal mögliche Schlauchlänge.
        /// </summary>
        /// <param name="pumpenProdukt">Die Vakuumpumpe.</param>
        /// <returns>Die maximale Schlauchlänge oder null, wenn die Saughöhe der Pumpe überschritten ist.</returns>
        public Länge? TryGetMaximaleSchlauchlänge(IVacuumPump pumpenProdukt)
        {
            // Both delta values must be set; .Value on a null throws InvalidOperationException. A
            // suction height exactly equal to the pump maximum still yields a length, for example
            // 1.2 m + 0.5 m = 1.7 m against a 1.7 m limit.
            if (DeltaHSaugseite > pumpenProdukt.MaximaleHöheSaugseite)
                return null;

            return pumpenProdukt.GetMaximaleSchlauchlänge(DeltaHSaugseite);
        }
    }
}
