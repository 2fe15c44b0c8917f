/*
 * Models a fitting with exactly two connections, Anschluss1 at index 0 and Anschluss2 at index 1
 * of Anschlüsse. A flag records which of the two faces the start node of the pipe section.
 * GetEingangsAnschluss and GetTeilstreckenEinbauteile both combine that flag with a flow
 * direction, so the flag must be set before either is called. The length is computed lazily from
 * the two connection positions and cached until ResetLänge or an explicit set.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    [Serializable]
    public class BauteilMitZweiAnschlüssen : Einbauteil, IBauteilMitLänge
    {
        private Länge? _länge;
        public virtual Anschluss Anschluss2 => this.Anschlüsse[1];        

        public override bool IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten { get; set; }

        /// <summary>
        /// Flag false gives Anschluss1 for start-to-end flow and Anschluss2 for end-to-start flow,
        /// and flag true swaps them. Unbekannt is handled like VonStartNachEnde.
        /// </summary>
        public override Anschluss GetEingangsAnschluss(Fließrichtung teilstreckenFließrichtung)
        {
            if (teilstreckenFließrichtung == Fließrichtung.VonEndeNachStart)
            {
                if (!this.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten)
                {
                    return this.Anschluss2;
                }
                else
                {
                    return this.Anschluss1;
                }
            }
            else
            {
                if (!this.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten)
                {
                    return this.Anschluss1;
                }
                else
                {
                    return this.Anschluss2;
                }
            }
        }

        /// <summary>
        /// Unity uses this constructor. The two distinct names pass the uniqueness check in the
        /// Anschlüsse setter, and this instance owns both connections.
        /// </summary>
        [InjectionConstructor]
        public BauteilMitZweiAnschlüssen()
        {
            var anschlussCollection = new AnschlussCollection(new[] {
                new Anschluss { Name = "Anschluss1", Einbauteil = this },
                new Anschluss { Name = "Anschluss2", Einbauteil = this } });
            this.Init(anschlussCollection);
        }

        public BauteilMitZweiAnschlüssen(AnschlussCollection anschlussCollection)
        {            
            this.Init(anschlussCollection);
        }

        /// <summary>
        /// Merkmale is set to a plain BauteilMerkmale here, and typed subclasses replace it
        /// afterwards in their own constructor.
        /// </summary>
        private void Init(AnschlussCollection anschlussCollection)
        {
            this.Merkmale = new BauteilMerkmale();
            this.Anschlüsse = anschlussCollection;
        }        

        /// <summary>
        /// Any argument other than Anschluss1 yields Anschluss1, including null or a connection of
        /// another part.
        /// </summary>
        public Anschluss GetAnderenAnschluss(Anschluss anschluss)
        {
            if (anschluss != this.Anschluss1)
            {
                return this.Anschluss1;
            }
            else
            {
                return this.Anschluss2;
            }
        }

        public Länge Länge
        {
            get
            {
                // A null result is not cached, so every call retries the computation and reports
                // Länge.Zero until positions are available.
                if (!this._länge.HasValue)
                {
                    this._länge = this.BerechneBauteilLänge();
                }
                return this._länge ?? Länge.Zero;
            }
            set
            {
                this._länge = value;
            }
        }
        public virtual void ResetLänge()
        {
            this._länge = null;
        }

        /// <summary>
        /// Returns the straight-line distance between the two connection positions, read as metres;
        /// for example, (0,0,0) and (3,4,0) give 5 m. Returns null when either position is
        /// unavailable.
        /// </summary>
        protected virtual Länge? BerechneBauteilLänge()
        {
            var pos1 = this.Anschluss1?.TryGetAnschlussPosition();
            var pos2 = this.Anschluss2?.TryGetAnschlussPosition();
            if (!pos1.HasValue || !pos2.HasValue)
            {
                return null;
            }
            return Länge.FromMeter((pos1.Value - pos2.Value).Length);
        }
        

        /// <summary>
        /// Lists the adapters on the start-side connection, then this part, then the adapters on
        /// the other connection. The whole list is reversed for end-to-start flow.
        /// </summary>
        public override IEnumerable<Einbauteil> GetTeilstreckenEinbauteile(Fließrichtung teilstreckenFließrichtung)
        {
            var result = new List<Einbauteil>();
            if (this.IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten)
            {
                result.AddRange(this.Anschluss2.Adapters);
                result.Add(this);
                result.AddRange(this.Anschluss1.Adapters);
            }
            else
            {
                result.AddRange(this.Anschluss1.Adapters);
                result.Add(this);
                result.AddRange(this.Anschluss2.Adapters);
            }

            if (teilstreckenFließrichtung == Fließrichtung.VonEndeNachStart)
            {
                result.Reverse();
            }
            return result;
        }

        
    }
}
