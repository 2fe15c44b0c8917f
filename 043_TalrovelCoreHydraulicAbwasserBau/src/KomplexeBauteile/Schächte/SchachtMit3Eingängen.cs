/*
 * Models a shaft with three inflows and one outflow as a composite component of four segments. The
 * constructor creates the characteristics object, then the three input segments, and wires each
 * segment's height getter and setter to the characteristics through OnDeserialize. Only then does
 * it add the output segment, publish each segment's outer end as an external connection and join
 * every inner end in a single internal node. Input heights, lid height, area name, diameter and
 * height are stored in SchachtMit3EingängenMerkmale and forwarded by the properties here.
 * BerechneteAusgangsHöhe stays on the shaft itself.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.PinkPersistence;
    using Talrovel.Core.BauteilLibrary.Attributes;
    using Talrovel.Core.BauteilLibrary.Persistence;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
    using Talrovel.Core.Hydraulic.Anschlüsse;
    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
    using Talrovel.Core.PipeNetwork.Model;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using System;

    /// <summary>
    /// Schacht mit 3 Eingängen
    /// </summary>
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.SchachtMit3Eingängen)]
    [Serializable]
    public class SchachtMit3Eingängen : KomplexesBauteil, ISchacht, IBauteilHatDeckelHöhe, IHatEntwässerungsflächenbezeichnung, IEinbauteilHatBerechneteAusgangsHöhe, IMaterialListenBauteil, IDeserializable
    {
        #region Properties

        /// <inheritdoc/>
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Schacht_mit_3_Eingängen,
            Resources.BauteilTyp_Schacht
        };

        /// <summary>
        /// Liefert das Eingangssegment 1.
        /// </summary>
        public SchachtEingangsSegment Eingang1Segment { get; } = null;

        /// <summary>
        /// Liefert das Eingangssegment 2.
        /// </summary>
        public SchachtEingangsSegment Eingang2Segment { get; }

        /// <summary>
        /// Liefert das Eingangssegment 3.
        /// </summary>
        public SchachtEingangsSegment Eingang3Segment { get; }

        /// <summary>
        /// Liefert das Ausgangssegment.
        /// </summary>
        public SchachtAusgangsSegment AusgangsSegment { get; }

        /// <summary>
        /// Liefert das Segment, welches als Hauptbauteil eines KomplexenBauteils gilt.
        /// </summary>
        public new IRohrnetzBauteil HauptBauteil => base.HauptBauteil;

        /// <summary>
        /// Liefert oder setzt die Merkmale des Schachts.
        /// </summary>
        public new SchachtMit3EingängenMerkmale Merkmale
        {
            // Throws InvalidCastException if the base class was given a characteristics object of
            // another type, and returns null when base.Merkmale is null.
            get => (SchachtMit3EingängenMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// Liefert, ob der Schacht offen ist.
        /// </summary>
        public bool IstOffenerSchacht => Merkmale.IstOffenerSchacht;

        /// <summary>
        /// Liefert das Symbol für einen geschlossenen Schacht.
        /// </summary>
        public string SymbolGeschlossen => Merkmale.SymbolGeschlossen;

        /// <inheritdoc cref="KomplexesBauteil.Repräsentant"/>
        public override Einbauteil Repräsentant => this.AusgangsSegment;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SchachtMit3Eingängen"/> Klasse.
        /// </summary>
        public SchachtMit3Eingängen()
        {
            // Assigned before the segments are wired. The lambdas read this.Merkmale lazily, so
            // later reassignment, for example after loading, is picked up without rewiring.
            this.Merkmale = new SchachtMit3EingängenMerkmale();

            this.Eingang1Segment = new SchachtEingangsSegment(this, "Eingang1");
            this.Eingang2Segment = new SchachtEingangsSegment(this, "Eingang2");
            this.Eingang3Segment = new SchachtEingangsSegment(this, "Eingang3");

            // Calls setter methods on all three input segments, which must already exist at this
            // point. The output segment is not involved and is built afterwards.
            this.OnDeserialize();

            this.AusgangsSegment = new SchachtAusgangsSegment(this, "Ausgang");
            this.Einbauteile = new Einbauteil[]
            {
                this.Eingang1Segment,
                this.Eingang2Segment,
                this.Eingang3Segment,
                this.AusgangsSegment
            };
            // Outer connections in index order are inputs 1 to 3, then the output. Index 3 is the
            // output's Anschluss2, while the inputs contribute their Anschluss1.
            this.Anschlüsse = new AnschlussCollection(
                this.Eingang1Segment.Anschluss1,
                this.Eingang2Segment.Anschluss1,
                this.Eingang3Segment.Anschluss1,
                this.AusgangsSegment.Anschluss2);

            // Affects only the four outer connections; the inner ends collected in the internal
            // node below are not part of this collection.
            this.Anschlüsse.SetCanHaveAdapters(false);
            // One internal node joins the inner ends of all four segments. Inside the shaft, every
            // input reaches the output only through this node.
            this.InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode(
                    "int-node",
                    this.Eingang1Segment.Anschluss2,
                    this.Eingang2Segment.Anschluss2,
                    this.Eingang3Segment.Anschluss2,
                    this.AusgangsSegment.Anschluss1)
            };
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Muss von der serialisierenden Klasse beim Deserialisieren aufgerufen werden.
        /// </summary>
        public void OnDeserialize()
        {
            // Input 1 goes through Eingangshöhe1, which forwards to the inherited Eingangshöhe. A
            // height set on the segment therefore lands in Merkmale.
            this.Eingang1Segment.SetEingangsHöheGetter(() => this.Merkmale.Eingangshöhe1);
            this.Eingang1Segment.SetEingangsHöheSetter(value => this.Merkmale.Eingangshöhe1 = value);

            // Inputs 2 and 3 map to fields declared only in SchachtMit3EingängenMerkmale.
            this.Eingang2Segment.SetEingangsHöheGetter(() => this.Merkmale.Eingangshöhe2);
            this.Eingang2Segment.SetEingangsHöheSetter(value => this.Merkmale.Eingangshöhe2 = value);

            this.Eingang3Segment.SetEingangsHöheGetter(() => this.Merkmale.Eingangshöhe3);
            this.Eingang3Segment.SetEingangsHöheSetter(value => this.Merkmale.Eingangshöhe3 = value);
        }

        #endregion Methods

        #region IEinbauteilHatBerechneteAusgangsHöhe

        /// <inheritdoc />
        public Länge? BerechneteAusgangsHöhe { get; set; }

        #endregion IEinbauteilHatBerechneteAusgangsHöhe

        #region IBauteilHatDeckelHöhe

        /// <inheritdoc />
        public Länge? Deckelhöhe
        {
            get => this.Merkmale.Deckelhöhe;
            set => this.Merkmale.Deckelhöhe = value;
        }
        #endregion IBauteilHatDeckelHöhe

        #region IHatEntwässerungsflächenbezeichnung

        /// <inheritdoc />
        public string Entwässerungsflächenbezeichnung
        {
            // The interface's drainage-area name is stored as Merkmale.Freiflächenbezeichnung;
            // both names refer to one value.
            get => this.Merkmale.Freiflächenbezeichnung;
            set => this.Merkmale.Freiflächenbezeichnung = value;
        }

        #endregion IHatEntwässerungsflächenbezeichnung

        #region IMaterialListenBauteil

        /// <inheritdoc />
        public bool IstFreiflächenBauteil => true;

        /// <inheritdoc />
        public Durchmesser Durchmesser
        {
            // Like lid height, diameter and height below are kept in Merkmale rather than on the
            // shaft.
            get => this.Merkmale.Durchmesser;
            set => this.Merkmale.Durchmesser = value;
        }

        /// <inheritdoc />
        public Länge Höhe
        {
            get => this.Merkmale.Höhe;
            set => this.Merkmale.Höhe = value;
        }
        #endregion IMaterialListenBauteil
    }

    /// <summary>
    /// Extends the shaft characteristics by two further input heights. Input 1 reuses the inherited
    /// Eingangshöhe, so readers of the base property see input 1.
    /// </summary>
    [Serializable]
    public class SchachtMit3EingängenMerkmale : SchachtMerkmale
    {
        #region Properties

        /// <inheritdoc cref="SchachtMerkmale.Eingangshöhe" />
        public Länge? Eingangshöhe1
        {
            get => this.Eingangshöhe;
            set => this.Eingangshöhe = value;
        }

        /// <summary>
        /// Backing field for input 2; it starts as null, meaning no height set.
        /// </summary>
        private Länge? _eingangshöhe2;

        /// <summary>
        /// Liefert oder setzt die Höhe des Eingangs.
        /// </summary>
        public Länge? Eingangshöhe2
        {
            get => _eingangshöhe2;
            set
            {
                // object.Equals counts two nulls as equal and otherwise compares the boxed values.
                // Repeating the current value therefore returns early and raises no change
                // notification.
                if (Equals(value, _eingangshöhe2)) return;
                _eingangshöhe2 = value;
                // Fires after the field is updated, so a listener reading Eingangshöhe2 gets the
                // new value.
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backing field for input 3, null until a height is assigned.
        /// </summary>
        private Länge? _eingangshöhe3;

        /// <summary>
        /// Liefert oder setzt die Höhe des Eingangs.
        /// </summary>
        public Länge? Eingangshöhe3
        {
            get => _eingangshöhe3;
            set
            {
                // Same early exit as for input 2. Assigning an unchanged value leaves the field
                // alone and notifies no one.
                if (Equals(value, _eingangshöhe3)) return;
                _eingangshöhe3 = value;
                // Notification follows the assignment, so handlers observe the new value of
                // Eingangshöhe3.
                this.OnPropertyChanged();
            }
        }

        #endregion Properties
    }
}
