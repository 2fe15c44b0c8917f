/*
 * Base for composite components built from separate installable parts. It keeps the parts in an
 * owned array, makes itself their parent, and lists the internal nodes that join them. The
 * representative of the first part stands for the whole. Subclasses fill Einbauteile and
 * InterneKnoten through the protected setters.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    /// <summary>
    /// Übergeordneter Bauteiltyp für komplexe Rohrnetzbauteile.
    /// 
    /// Komplexe Bauteile (z.B. Abzweigventil/Schieberknoten) bestehen aus einzelnen Bauteilen aus der Artikeldatenbank, 
    /// die dann anschlußseitig miteinander verlötet/verbunden werden, d.h. diese Bauteile sind nicht als kompletter Subassembly
    /// im EPLAN/Schaltschrankbau vorhanden sind, d.h. sie müssen in das Planblatt eingezeichnet/gezeichnet werden.
    /// Zusätzlich sind keine Artikel für das komplette Teil vorhanden.
    /// </summary>
    [Serializable]
    public abstract class  KomplexesBauteil : RohrnetzBauteil, IBauteilMitUnterbauteilen
    {
        /// <summary>
        /// Null until a subclass sets Einbauteile, so Einbauteile, Unterbauteile and Repräsentant
        /// cannot be used before that.
        /// </summary>
        private Einbauteil[] _einbauteile;

        [ReadOnly(true)]
        public IEnumerable<Einbauteil> Einbauteile
        {
            get { return this._einbauteile; }
            protected set {
                // Copying into an array means later changes to the caller's sequence leave the
                // parts unchanged. Pointing each part's ParentBauteil here makes HauptBauteil
                // resolve to this composite.
                this._einbauteile = value.ToArray();
                foreach (var einbauteil in this._einbauteile)
                {
                    einbauteil.ParentBauteil = this;
                }
            }
        }

        private INetworkNode[] _interneKnoten = new INetworkNode[0];

        [ReadOnly(true)]
        public IEnumerable<IRohrnetzBauteil> Unterbauteile
        {
            get { return this.Einbauteile; }
        }

        [ReadOnly(true)]
        public IEnumerable<INetworkNode> InterneKnoten
        {
            get { return _interneKnoten; }
            protected set
            {
                _interneKnoten = value.ToArray();
            }
        }

        /// <summary>
        /// Throws when no parts have been set.
        /// </summary>
        public virtual Einbauteil Repräsentant => Einbauteile.First().Repräsentant;

        public virtual IEnumerable<Einbauteil> Repräsentanten => new[] { Repräsentant };

        protected KomplexesBauteil()
        {
        }
    }
}
