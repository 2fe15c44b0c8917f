/*
 * Models a shaft where separate wastewater and rainwater inlets merge into one mixed-water outlet.
 * The constructor builds three two-port segments and lists them as built-in parts. It exposes one
 * end of each segment as the shaft's outer ports and ties the remaining ends together at a single
 * internal node. The mixed-water segment keeps a reference to its owning shaft, so its open-shaft
 * flag always follows the shaft's current features.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Sanitär, componentKind.Schacht)]
    public class SchachtSwRw : KomplexesBauteil, ISchacht, IMaterialListenBauteil
    {
        public override string[] TypNamen => new string[1] { "Schacht" };
        public MischwasserSchachtSegment MischwasserSegment { get; }
        public BauteilMitZweiAnschlüssen SchmutzwasserSegment { get; }
        public BauteilMitZweiAnschlüssen RegenwasserSegment { get; }

        public new IRohrnetzBauteil HauptBauteil => base.HauptBauteil;

        /// <summary>
        /// Throws InvalidCastException on read if a feature set other than SchachtMerkmale was
        /// stored through the base property.
        /// </summary>
        public new SchachtMerkmale Merkmale
        {
            get => (SchachtMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        public SchachtSwRw()
        {
            // Set before the segments are built, since the mixed-water segment reads it through
            // its parent whenever IstOffenerSchacht is asked.
            Merkmale = new SchachtMerkmale();
            SchmutzwasserSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(new PipeNetwork.Model.Bauteile.Anschluss[2]{
                new AbwasserAnschluss
                {
                    Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Schmutzwasser,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Außenflansch,
                    Name = "sw.in"
                },
                new AbwasserAnschluss
                {
                    Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Schmutzwasser,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Innenflansch,
                    Name = "sw.in.int"
                }
            }));
            RegenwasserSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(new PipeNetwork.Model.Bauteile.Anschluss[2]
            {
                new AbwasserAnschluss
                {
                    Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Regenwasser,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Außenflansch,
                    Name = "rw.in"
                },
                new AbwasserAnschluss
                {
                    Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Regenwasser,
                    Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Innenflansch,
                    Name = "rw.in.int"
                }
            }));
            // Passes the shaft that is still being constructed as parent; only the reference is
            // kept here and nothing is read from it yet.
            MischwasserSegment = new MischwasserSchachtSegment(
                parent: this,
                anschlussCollection: new AnschlussCollection(new PipeNetwork.Model.Bauteile.Anschluss[2]
                {
                    new AbwasserAnschluss
                    {
                        Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Mischwasser,
                        Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Außenflansch,
                        Name = "amw.out.int"
                    },
                    new AbwasserAnschluss
                    {
                        Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium.Mischwasser,
                        Anschlusstyp = PipeNetwork.Model.Bauteile.Anschlusstyp.Innenflansch,
                        Name = "amw.out"
                    }
                }));
            // Must run after all three segments are constructed, because this array, the port list
            // and the node copy the property references, which would still be null before that.
            Einbauteile = new PipeNetwork.Model.Bauteile.BauteilMitZweiAnschlüssen[3] { SchmutzwasserSegment, RegenwasserSegment, MischwasserSegment };
            // The three outer ports are Anschluss1 of the wastewater and rainwater segments and
            // Anschluss2 of the mixed-water segment.
            Anschlüsse = new AnschlussCollection(new Anschluss[3]
            {
                SchmutzwasserSegment.Anschluss1,
                RegenwasserSegment.Anschluss1,
                MischwasserSegment.Anschluss2
            });
            // The opposite end of each segment meets at "int-node", so the two inlet paths join
            // the mixed-water path inside the shaft.
            InterneKnoten = new NetworkNode[1]
            {
                NetworkNode.CreateInternalNode("int-node", SchmutzwasserSegment.Anschluss2, RegenwasserSegment.Anschluss2, MischwasserSegment.Anschluss1)
            };
        }

        [Serializable]
        public class MischwasserSchachtSegment : BauteilMitZweiAnschlüssen, IBauteilHatFunktionEinerReinigungsÖffnung
        {
            private readonly SchachtSwRw _parent;
            public MischwasserSchachtSegment(SchachtSwRw parent, AnschlussCollection anschlussCollection) : base(anschlussCollection)
            {
                _parent = parent;
            }

            /// <summary>
            /// Read from the parent on every access, so a later change to the shaft's features, or
            /// to their IstOffenerSchacht value, shows up here without touching the segment.
            /// </summary>
            public bool IstOffenerSchacht => _parent.Merkmale.IstOffenerSchacht;
        }
    }
}
