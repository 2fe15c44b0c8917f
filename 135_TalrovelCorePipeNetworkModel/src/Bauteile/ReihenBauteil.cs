/*
 * Series component: a chain of two-connection parts joined end to start, which the network sees as
 * one two-connection part. Its outer connections are Anschluss1 of the first part and Anschluss2
 * of the last part. Setting Einbauteile rebuilds the internal joining nodes, the outer connections
 * and the parent links in one step.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    /// <summary>
    /// Übergeordneter Bauteiltyp für Reihenbauteile.
    /// Reihenbauteile bestehen aus einzelnen Bauteilen aus der Artikeldatenbank, 
    /// die dann anschlußseitig miteinander verlötet/verbunden werden, d.h. diese Bauteile sind nicht als kompletter Subassembly
    /// im EPLAN, d.h. sie müssen in EPLAN gezeichnet werden. Zusätzlich sind keine Artikel für diese Konstrukte vorhanden.
    /// 
    /// Beispiele für Reihenbauteile: Anschlussleitung, Streckenkompensator, WÜ-Abzweig
    /// </summary>
    [Serializable]
    public abstract class ReihenBauteil : BauteilMitZweiAnschlüssen, IBauteilMitUnterbauteilen
    {
        #region Private Felder.

        private BauteilMitZweiAnschlüssen[] _einbauteile = new BauteilMitZweiAnschlüssen[0];

        /// <summary>
        /// Null until Einbauteile has been set.
        /// </summary>
        private INetworkNode[] _interneKnoten;

        #endregion

        #region Anschlüsse.

        [ReadOnly(true)]
        public IEnumerable<BauteilMitZweiAnschlüssen> Einbauteile
        {
            get { return this._einbauteile; }
            set { this.SetzeEinbauteile(value); }
        }

        IEnumerable<IRohrnetzBauteil> IBauteilMitUnterbauteilen.Unterbauteile
        {
            get { return this._einbauteile; }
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
        /// Throws while the part list is empty.
        /// </summary>
        public override Einbauteil Repräsentant => _einbauteile.First().Repräsentant;

        public virtual IEnumerable<Einbauteil> Repräsentanten => new[] { Repräsentant };

        #endregion

        #region Hilfsmethoden.

        private void SetzeEinbauteile(IEnumerable<BauteilMitZweiAnschlüssen> einbauteile)
        {
            // An array passed in is reused as is, which avoids a second enumeration.
            var arr = einbauteile as BauteilMitZweiAnschlüssen[] ?? einbauteile.ToArray();
            var internalNodes = new List<NetworkNode>();
            var previousBauteil = (BauteilMitZweiAnschlüssen)null;
            var index = 0;
            // Each adjacent pair gets an internal node named rb1, rb2 and so on. For parts A, B
            // and C, rb1 joins A.Anschluss2 with B.Anschluss1, and rb2 joins B.Anschluss2 with
            // C.Anschluss1.
            foreach (var nextBauteil in arr)
            {
                if (previousBauteil != null)
                {
                    index++;
                    internalNodes.Add(NetworkNode.CreateInternalNode("rb" + index, new[] { previousBauteil.Anschluss2, nextBauteil.Anschluss1 }));
                }
                previousBauteil = nextBauteil;
            }
            InterneKnoten = internalNodes;
            // The outer connections stay owned by their parts, because the Anschlüsse setter skips
            // owner assignment for series components. An empty part list makes First throw here.
            this.Anschlüsse = new AnschlussCollection(new[] { arr.First().Anschluss1, arr.Last().Anschluss2 });
            this._einbauteile = arr;
            foreach (var einbauteil in arr)
            {
                einbauteil.ParentBauteil = this;
            }
        }

        #endregion

        /// <summary>
        /// Gibt true zurück, falls das Bauteil den angegebenen Anschluss besitzt.
        /// </summary>
        public bool IstAnschlussVonEinbauteil(Anschluss anschluss)
        {
            // Also matches the internal connections joined by the rb nodes, not only the two outer
            // ones.
            return this.Einbauteile.Any(einbauteil => anschluss == einbauteil.Anschluss1 || anschluss == einbauteil.Anschluss2);
        }
    }
}
