/*
 * Models a combined sewer shaft as a complex component built from three inner segments: a
 * foul-water inlet, a rainwater inlet and a mixed-water outlet. The constructor joins the inner
 * ends of all three segments in one internal network node, and their outer ends become the shaft's
 * own connections. Most geometry and naming properties forward to MischSchachtMerkmale, which is
 * the single store for them. The calculated outlet level is kept on the shaft itself and shared:
 * the outlet segment reads and writes it, and the inlet segments fall back to it when no inlet
 * level is fixed.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte
{
    [BauteilRegistration]
    [ComponentKind(componentTrade.SanitaerTrinkwasserUndEntwaesserungsanlagen, componentKind.Entwaesserung_Kontrollschacht)]
    [Serializable]
    public class MischSchacht : KomplexesBauteil, ISchacht, IDeserializable
    {
        #region Properties

        public override string[] TypNamen => new[]
        {
            Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Mischwasserschacht,
            Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources.BauteilTyp_Schacht,
        };

        public MischSchachtSegmentMw MischwasserSegment { get; }

        public SchachtEingangsSegment SchmutzwasserSegment { get; }

        public SchachtEingangsSegment RegenwasserSegment { get; }
        
        public new IRohrnetzBauteil HauptBauteil => base.HauptBauteil;

        public new MischSchachtMerkmale Merkmale 
        {
            // The getter casts base.Merkmale, so it throws InvalidCastException if another
            // settings type was assigned through the base class.
            get => (MischSchachtMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public bool IstOffenerSchacht => this.Merkmale.IstOffenerSchacht;
        public string SymbolGeschlossen => this.Merkmale.SymbolGeschlossen;



        #endregion Properties
        
        #region Constructors

        public MischSchacht()
        {
            this.Merkmale = new MischSchachtMerkmale();

            // Both inlet segments must exist before OnDeserialize runs, since it hands them
            // delegates; calling it earlier would dereference null segment fields.
            this.SchmutzwasserSegment = new(this, "sw.in", Medium.Abwasser);
            this.RegenwasserSegment = new(this, "rw.in", Medium.Regenwasser);

            OnDeserialize();

            this.MischwasserSegment = new(this);

            // The inner parts are ordered foul inlet, rain inlet, mixed outlet, and the shaft
            // connections below follow the same order.
            this.Einbauteile = new Einbauteil[] { this.SchmutzwasserSegment, this.RegenwasserSegment, this.MischwasserSegment };

            // Ein- und Ausgänge des Schacht-Bauteil
            this.Anschlüsse = new AnschlussCollection(this.SchmutzwasserSegment.Anschluss1, this.RegenwasserSegment.Anschluss1, this.MischwasserSegment.Anschluss2);

            // Innere Knoten
            this.Anschlüsse.SetCanHaveAdapters(false);
            // The single internal node joins the foul inlet, the rain inlet and the outlet at
            // their inner ends, which is where the two flows merge.
            this.InterneKnoten = new[] { NetworkNode.CreateInternalNode("int-node", this.SchmutzwasserSegment.Anschluss2, this.RegenwasserSegment.Anschluss2, this.MischwasserSegment.Anschluss1) };
        }

        public void OnDeserialize()
        {
            this.SchmutzwasserSegment.SetEingangsHöheGetter(() => this.Merkmale.EingangshöheSw);
            this.SchmutzwasserSegment.SetEingangsHöheSetter(value => this.Merkmale.EingangshöheSw = value);
            this.RegenwasserSegment.SetEingangsHöheGetter(() => this.Merkmale.EingangshöheRw);
            this.RegenwasserSegment.SetEingangsHöheSetter(value => this.Merkmale.EingangshöheRw = value);
        }

        #endregion Constructors

        /// <summary>
        /// This value is not stored in Merkmale; the outlet segment writes it, and both inlet
        /// segments read it as the fallback for their pipe invert level.
        /// </summary>
        public Länge? BerechneteAusgangsHöhe { get; set; }

        public Länge? Deckelhöhe { get => this.Merkmale.Deckelhöhe; set => this.Merkmale.Deckelhöhe = value; }

        public string Entwässerungsflächenbezeichnung
        {
            get => this.Merkmale.Freiflächenbezeichnung;
            set => this.Merkmale.Freiflächenbezeichnung = value;
        }

        /// <summary>
        /// This is true for every instance of this type, whatever the settings hold.
        /// </summary>
        public bool IstFreiflächenBauteil => true;

        public Durchmesser Durchmesser { get => this.Merkmale.Durchmesser; set => this.Merkmale.Durchmesser = value; }
        public Talrovel.Common.Domaintypes.Geometrie.Länge Höhe { get => this.Merkmale.Höhe; set => this.Merkmale.Höhe = value; }

        [Serializable]
        public class MischSchachtSegmentMw : SchachtAusgangsSegment
        {
            private readonly MischSchacht _parent;

            /// <summary>
            /// Passing "amw.out" names the outer connection "amw.out" and the inner one
            /// "amw.out.int".
            /// </summary>
            public MischSchachtSegmentMw(MischSchacht parent) :
                base(parent, "amw.out", Medium.Mischwasser)
            {
                _parent = parent;
            }

            public bool IstOffenerSchacht => this._parent.Merkmale.IstOffenerSchacht;
        }
    }
}
