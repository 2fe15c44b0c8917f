/*
 * Base for components that sit directly in a pipe section. Subclasses must report their parts in
 * flow order, their inlet for a given flow direction, and their orientation relative to the
 * section start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    [Serializable]
    public abstract class Einbauteil : RohrnetzBauteil
    {
        public abstract IEnumerable<Einbauteil> GetTeilstreckenEinbauteile(Fließrichtung fließrichtung);

        public abstract bool IstAnschluss2NäherAlsAnschluss1AnTeilstreckenStartKnoten { get; set; }
        public abstract Anschluss GetEingangsAnschluss(Fließrichtung teilstreckenFließrichtung);
        /// <summary>
        /// Assumes that at least one connection exists.
        /// </summary>
        public virtual Anschluss Anschluss1 => this.Anschlüsse[0];

        
        public virtual Einbauteil Repräsentant
        {
            get
            {
                // A composite answers with its own representative, and any other part represents
                // itself.
                var bauteilMitUnterbauteilen = this as IBauteilMitUnterbauteilen;
                return bauteilMitUnterbauteilen == null ? this : bauteilMitUnterbauteilen.Repräsentant;
            }
        }

        // protected-Konstruktoren für Subklassen bereitstellen!!!
        protected Einbauteil()
        {
        }
    }
}
