/*
 * Models a shaft with two inflows and one outflow as a composite component built from three
 * segments. The constructor creates the characteristics object and both input segments, wires
 * their height accessors through OnDeserialize, then adds the output segment. It exposes each
 * segment's outer end as an external connection and joins all inner ends in one internal node.
 * Input heights, lid height, area name, diameter and height are kept in the
 * SchachtMit2EingängenMerkmale object, and the matching properties here forward to it; only
 * BerechneteAusgangsHöhe is held on the shaft itself.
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
    /// Schacht mit 2 Eingängen
    /// </summary>
    [BauteilRegistration]
    [ComponentKind(componentTrade.Hydraulik, componentKind.SchachtMit2Eingängen)]
    [Serializable]
    public class SchachtMit2Eingängen : KomplexesBauteil, ISchacht, IBauteilHatDeckelHöhe, IHatEntwässerungsflächenbezeichnung, IEinbauteilHatBerechneteAusgangsHöhe, IMaterialListenBauteil, IDeserializable
    {
        #region Properties

        /// <inheritdoc/>
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Schacht_mit_2_Eingängen,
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
        public new SchachtMit2EingängenMerkmale Merkmale
        {
            // The cast throws InvalidCastException if base.Merkmale holds a characteristics object
            // of another type set through the base class, and yields null if base.Merkmale is
            // null.
            get => (SchachtMit2EingängenMerkmale)base.Merkmale;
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
        /// Initialisiert eine neue Instanz der <see cref="SchachtMit2Eingängen"/> Klasse.
        /// </summary>
        public SchachtMit2Eingängen()
        {
            // Set first. The height lambdas wired below read this.Merkmale on every call, so they
            // follow a characteristics object that replaces this one later.
            this.Merkmale = new SchachtMit2EingängenMerkmale();

            this.Eingang1Segment = new SchachtEingangsSegment(this, "Eingang1");
            this.Eingang2Segment = new SchachtEingangsSegment(this, "Eingang2");

            // Needs both input segments to exist, because it calls their setter methods. It does
            // not touch the output segment, so creating that afterwards is fine.
            this.OnDeserialize();

            this.AusgangsSegment = new SchachtAusgangsSegment(this, "Ausgang");
            this.Einbauteile = new Einbauteil[]
            {
                this.Eingang1Segment,
                this.Eingang2Segment,
                this.AusgangsSegment
            };
            // Outer connections in index order are input 1, input 2, then the output. Inputs face
            // outward through Anschluss1, while the output faces outward through Anschluss2.
            this.Anschlüsse = new AnschlussCollection(
                this.Eingang1Segment.Anschluss1,
                this.Eingang2Segment.Anschluss1,
                this.AusgangsSegment.Anschluss2);

            // Applies to the outer connections only; the inner ends joined below are not in this
            // collection.
            this.Anschlüsse.SetCanHaveAdapters(false);
            // A single internal node joins the inner ends of all three segments. It is the link
            // between either input and the output inside the shaft.
            this.InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode(
                    "int-node",
                    this.Eingang1Segment.Anschluss2,
                    this.Eingang2Segment.Anschluss2,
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
            // Heights read or written through input segment 1 go to Eingangshöhe1, which forwards
            // to the inherited Eingangshöhe of the characteristics.
            this.Eingang1Segment.SetEingangsHöheGetter(() => this.Merkmale.Eingangshöhe1);
            this.Eingang1Segment.SetEingangsHöheSetter(value => this.Merkmale.Eingangshöhe1 = value);

            // Input 2 maps to Eingangshöhe2, which only SchachtMit2EingängenMerkmale declares.
            this.Eingang2Segment.SetEingangsHöheGetter(() => this.Merkmale.Eingangshöhe2);
            this.Eingang2Segment.SetEingangsHöheSetter(value => this.Merkmale.Eingangshöhe2 = value);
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
            // The interface's drainage-area name and Merkmale.Freiflächenbezeichnung are one and
            // the same value.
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
    /// Adds a second input height. The first reuses the inherited Eingangshöhe, so code reading
    /// Eingangshöhe on the base type sees input 1.
    /// </summary>
    [Serializable]
    public class SchachtMit2EingängenMerkmale : SchachtMerkmale
    {
        #region Properties

        /// <inheritdoc cref="SchachtMerkmale.Eingangshöhe" />
        public Länge? Eingangshöhe1
        {
            get => this.Eingangshöhe;
            set => this.Eingangshöhe = value;
        }

        private Länge? _eingangshöhe2;

        /// <summary>
        /// Liefert oder setzt die Höhe des Eingangs.
        /// </summary>
        public Länge? Eingangshöhe2
        {
            get => _eingangshöhe2;
            set
            {
                // object.Equals treats two nulls as equal and otherwise compares the boxed values.
                // Writing the current value, for example null over null, therefore returns without
                // a change notification.
                if (Equals(value, _eingangshöhe2)) return;
                _eingangshöhe2 = value;
                // Raised only after the field holds the new value, so listeners that read
                // Eingangshöhe2 see it.
                this.OnPropertyChanged();
            }
        }

        #endregion Properties
    }
}
