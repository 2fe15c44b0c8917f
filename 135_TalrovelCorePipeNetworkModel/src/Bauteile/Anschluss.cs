/*
 * One connection point of a component: its medium, flow type, the node it sits on and the adapters
 * drawn in front of it. Connecting goes through NetworkNode, which sets Node; the checks here
 * decide whether two connections, or a connection and a node, may meet. Adapters are dropped
 * whenever the geometry changes or adapters are switched off.
 */
namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using JetBrains.Annotations;

    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Core.PipeNetwork.Model.Exceptions;
    using Talrovel.Material.TechnicalData.RohreFormstücke;
    using Talrovel.Messages.Services;

    [Serializable]
    public class Anschluss
    {
        /// <summary>
        /// Starts as an empty array so Adapters never yields null unless a caller stores one.
        /// </summary>
        private BauteilMitZweiAnschlüssen[] _adapters = new BauteilMitZweiAnschlüssen[0];

        private string _name;

        private IGeometrieAnschlussDaten _geometrieDaten;

        private bool _canHaveAdapters = true;

        /// <summary>
        /// Every other connection on the same node; empty when this connection has no node.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IEnumerable<Anschluss> AngeschlosseneAnschlüsse => this.Node?.Anschlüsse.Except(new[] { this })
                                                                      .ToArray() ?? Enumerable.Empty<Anschluss>();

        /// <summary>
        /// Components on the node other than this connection's own component; an empty sequence
        /// when there is no node.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IEnumerable<Einbauteil> AngeschlosseneEinbauteile => this.Node?.AngeschlosseneEinbauteile
                                                                        .Except(new[] { this.Einbauteil })
                                                                        .ToArray() ?? Enumerable.Empty<Einbauteil>();

        public IRohrnetzBauteil Bauteil => this.Einbauteil.HauptBauteil;

        public string Description => this._name ?? "";

        [System.ComponentModel.Browsable(false)]
        public Einbauteil Einbauteil { get; set; }

        [CanBeNull]
        public Anschluss TryGetAnderenAnschluss()
        {
            var bauteil = this.Einbauteil as BauteilMitZweiAnschlüssen;
            // Null unless the owning component has exactly two connections, in which case that
            // component picks the opposite one.
            return bauteil?.GetAnderenAnschluss(this);
        }

        [System.ComponentModel.ReadOnly(true)]
        public Anschlusstyp Anschlusstyp { get; set; }

        /// <summary>
        /// Being on a node alone is not enough: at least one other connection must share it.
        /// </summary>
        public bool IsConnected => this.Node != null && this.Node.Anschlüsse.Count() > 1;

        [System.ComponentModel.ReadOnly(true)]
        public Medium Medium { get; set; }

        [System.ComponentModel.ReadOnly(true)]
        public string Name
        {
            // Without an explicit name, one is built from medium and type, for example "Unknown
            // (Bidirectional)".
            get => _name ?? $"{Medium} ({Anschlusstyp})";
            set => _name = value;
        }

        [System.ComponentModel.ReadOnly(true)]
        public NetworkNode Node { get; internal set; }

        [CanBeNull]
        public virtual System.Windows.Media.Media3D.Point3D? TryGetAnschlussPosition()
        {
            return this.Einbauteil?.HauptBauteil.GetAnschlussPosition(this);
        }

        public Anschluss()
        {
            this.Anschlusstyp = Anschlusstyp.Bidirectional;
         }

        public override string ToString()
        {
            return (this.Einbauteil != null ? this.Einbauteil.HauptBauteil.Name : string.Empty) + "." + this.Name;
        }

        public bool CanConnectTo(Anschluss andererAnschluss)
        {
            // Two connections already on the same node are reported as not connectable, so
            // repeating a connection is refused.
            if (this.IsConnectedTo(andererAnschluss))
            {
                return false;
            }

            return this.IsMediumCompatible(andererAnschluss.Medium) && this.IstFließrichtungKompatibel(andererAnschluss.Anschlusstyp);
        }

        [AssertionMethod]
        public virtual bool IsMediumCompatible(Medium otherMedium)
        {
            // Rules in order: equal media always match; RohstoffeRohwasserkühlung matches only
            // itself; otherwise Unknown on either side matches anything, and two different known
            // media fail.
            if (Medium == otherMedium)
            {
                return true;
            }

            if (this.Medium == Medium.RohstoffeRohwasserkühlung || otherMedium == Medium.RohstoffeRohwasserkühlung)
            {
                return false;
            }

            return this.Medium == Medium.Unspecified || otherMedium == Medium.Unspecified;
        }

        public bool IstFließrichtungKompatibel(Anschlusstyp anschlusstypAndererAnschluss)
        {
            // Compatible when either side is bidirectional or the two types differ, so two
            // connections of the same one-way type clash.
            return this.Anschlusstyp == Anschlusstyp.Bidirectional || anschlusstypAndererAnschluss == Anschlusstyp.Bidirectional 
                ||this.Anschlusstyp != anschlusstypAndererAnschluss;
        }

        public bool CanConnectTo([NotNull] NetworkNode node)
        {
            // A null node falls back to this connection's own node; that node then always fails
            // while it holds this connection, because each check sees the pair as already
            // connected. An empty node accepts anything.
            return (node ?? this.Node).Anschlüsse.All(c => c.CanConnectTo(this));
        }

        public void ConnectTo(NetworkNode connectionNode)
        {
            // No compatibility check runs here; the node's AddAnschluss decides what happens.
            connectionNode.AddAnschluss(this);
        }

        public bool IsConnectedTo(Anschluss andererAnschluss)
        {
            // Identity, not equality, of the nodes counts, and an unconnected side is never
            // connected.
            return this.Node != null && andererAnschluss.Node != null && ReferenceEquals(this.Node, andererAnschluss.Node);
        }

        public void Disconnect()
        {
            // Does nothing when the connection is not on a node.
            this.Node?.DeleteAnschluss(this);
        }

        /// <summary>
        /// Gets or sets the adapter.
        /// </summary>
        [CanBeNull]
        public IEnumerable<BauteilMitZweiAnschlüssen> Adapters
        {
            get => _adapters;
            // Stores a copy as an array, so later changes to the passed sequence do not reach the
            // connection.
            set => _adapters = value.ToArray();
        }

        public IGeometrieAnschlussDaten GeometrieDaten
        {
            get => _geometrieDaten;
            set
            {
                // Any different geometry, judged with Equals, invalidates the adapters; assigning
                // an equal value keeps them.
                if (!Equals(_geometrieDaten, value))
                {
                    ClearAdapters();
                }

                _geometrieDaten = value;
            }
        }


        /// <summary>
        /// Gibt True zurück, wenn der Anschluss sich an einem externen, also nicht intern-verbunden, 
        /// Anschlusspunkt befindet.
        /// </summary>
        public bool IstExternerAnschluss => this.Bauteil.Anschlüsse.Contains(this);

        public bool CanHaveAdapters
        {
            get => _canHaveAdapters;
            set
            {
                // Assigning the current value returns early; switching off clears existing
                // adapters, while switching back on leaves the list empty.
                if (value == _canHaveAdapters)
                {
                    return;
                }

                _canHaveAdapters = value;

                if (!_canHaveAdapters)
                {
                    ClearAdapters();
                }
            }
        }

        /// <summary>
        /// Gibt an, ob der Anschluss an sich der Anfang einer neuen 
        /// Teilstrecke ist. Wird in diesem Fall ein Adapter vor 
        /// diesem Anschluss gezeichnet, so wird dieser als Ende 
        /// der vorigen Teilstrecke interpretiert.
        /// </summary>
        public bool BrauchtAdapterVonVorhergehenderTeilstrecke { get; set; }

        /// <summary>
        /// Gibt an, ob nach diesem Anschluss eine neue Teilstrecke 
        /// beginnt. In diesem Fall wird ein gezeichneter Adapter 
        /// nach diesem Anschluss als Anfang der ferwolgenden 
        /// Teilstrecke interpretiert.
        /// </summary>
        public bool BrauchtAdapterVonNachfolgenderTeilstrecke { get; set; }

        public void ClearAdapters()
        {
            this.Adapters = new BauteilMitZweiAnschlüssen[0];
        }
    }
}
